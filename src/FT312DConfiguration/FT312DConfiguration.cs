/*
 * Reads, writes and erases a block of six vendor strings on an FT312D through the first FTDI
 * device found, and loads or saves the same six strings in an XML file. Every flash button runs
 * the same chain: the board-type check, initTestCable to open and configure the cable, initFT312D
 * to query the FT312D, then one command packet through sendCommandPacket, and finally Close on the
 * device instance that initTestCable created. Command packets carry a command byte at index 0 and
 * a length in bytes 2 and 3, and replies carry a status byte at index 1. The six text boxes are
 * the shared state: flash reads and file reads fill them, and flash writes and file writes take
 * their content from them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using FTD2XX_NET;
using System.Threading;
using System.Xml;
using FT312D_Configuration;

namespace FT312DConfiguration
{
    public partial class frmFT312DConfiguration : Form
    {
        /// <summary>
        /// Relative path, so both file read and file write resolve it against the process's current
        /// directory, which is not necessarily the executable's folder.
        /// </summary>
        string xmlFileName = "FT312DConfiguration.xml";

        public frmFT312DConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fetches the vendor block from the device and splits it into the six text boxes. The
        /// reply holds a 4-byte header followed by the block, so 384 bytes are awaited. The
        /// two-byte 0xAA 0x55 marker decides whether the block is shown or reported as absent. An
        /// absent block does not count as an error, so the result still turns green with empty
        /// fields.
        /// </summary>
        private void btnReadFlash_Click(object sender, EventArgs e)
        {
            byte errorCount = 0;
            // Empties the six fields first, so a failed or blank read never leaves values from an
            // earlier read or file load on screen.
            clearScreen();

            //chech device type selection
            if (cmbBoardType.SelectedIndex == -1)
            {
                textBox1.Text = "Select a device type from the list \r\n";
                btnResult.BackColor = Color.Orange;
                btnResult.Text = "SELECT DEVICE";
                return;
            }

            // This instance is replaced inside initTestCable through the ref parameter, and the
            // Close at the end acts on the replacement.
            FTDI myFtdiDevice = new FTDI();
            byte[] readBuffer = new byte[512];
            byte[] writeBuffer = new byte[512];

            // Initialise The Test Connection
            bool result = initTestCable(ref myFtdiDevice);
            //sending commands to device
            if (result == true)
            {
                // Initialise FT312D
                result = initFT312D(ref myFtdiDevice);
                if (result == true)
                {
                    // read back vendor string
                    byte[] bstring = new byte[512];
                    // The read request is a bare 4-byte header with a zero length, because the
                    // device supplies the data.
                    writeBuffer[0] = (byte)testCommands.TEST_CMD_READ_STRING;		// Command
                    writeBuffer[1] = 0x00;		// Length = 0
                    writeBuffer[2] = 0x00;
                    writeBuffer[3] = 0x00;

                    // Sends only the 4 header bytes and waits for 384 bytes (4 header bytes plus
                    // the 380-byte block) before reading.
                    result = sendCommandPacket(myFtdiDevice, writeBuffer, 0x04, 300 + 84, ref readBuffer);
                    // Byte 1 of the reply is the device's status, so a transport success with a
                    // non-PASS status still counts as a failure.
                    if ((result == true) && (readBuffer[1] == (byte)testStatus.TEST_STATUS_PASS))
                    {
                        textBox1.Text += " \r\n Reading Vendor String...";
                        // The 0xAA 0x55 pair at the marker offset is what Write Flash stores and
                        // Erase Flash zeroes, so it separates a programmed block from an erased or
                        // never-written one.
                        if (readBuffer[(int)vendorStringOffset.INDEX_VALID_STRING] == 0xAA && readBuffer[(int)vendorStringOffset.INDEX_VALID_STRING + 1] == 0x55)
                        {
                            textBox1.Text += " \r\n Reading Vendor String: PASS";

                            //Manufacturer
                            for (int i = 0; i < (int)vendorStringSize.SIZE_MANUFACTURER; i++) { bstring[i] = readBuffer[(int)vendorStringOffset.INDEX_MANUFACTURER + i]; }
                            // Each field is copied byte for byte from its fixed offset in the
                            // reply into the start of bstring, which is reused for all six fields.
                            txtManufacturer.Text = ByteArrayToString(bstring);

                            //Model
                            for (int i = 0; i < (int)vendorStringSize.SIZE_MODEL; i++) { bstring[i] = readBuffer[(int)vendorStringOffset.INDEX_MODEL + i]; }
                            txtModel.Text = ByteArrayToString(bstring);

                            //Version
                            for (int i = 0; i < (int)vendorStringSize.SIZE_VERSION; i++) { bstring[i] = readBuffer[(int)vendorStringOffset.INDEX_VERSION + i]; }
                            txtVersion.Text = ByteArrayToString(bstring);

                            //Serial
                            for (int i = 0; i < (int)vendorStringSize.SIZE_SERIAL; i++) { bstring[i] = readBuffer[(int)vendorStringOffset.INDEX_SERIAL + i]; }
                            txtSerial.Text = ByteArrayToString(bstring);

                            //Description
                            for (int i = 0; i < (int)vendorStringSize.SIZE_DESCRIPTION; i++) { bstring[i] = readBuffer[(int)vendorStringOffset.INDEX_DESCRIPTION + i]; }
                            txtDescription.Text = ByteArrayToString(bstring);

                            //URL
                            for (int i = 0; i < (int)vendorStringSize.SIZE_URL; i++) { bstring[i] = readBuffer[(int)vendorStringOffset.INDEX_URL + i]; }
                            txtURL.Text = ByteArrayToString(bstring);
                        }
                        else
                        {
                            textBox1.Text += " \r\n Reading Vendor String: No Vendor String";
                        }
                    }
                    else
                    {
                        // Reached when the transport fails or the status byte is not PASS, and
                        // this is the only branch that raises errorCount.
                        textBox1.Text += " \r\n Reading Vendor String: Failed";
                        errorCount++;
                    }


                    if (errorCount != 0)
                    {
                        btnResult.BackColor = Color.Red;
                        btnResult.Text = "FAIL";
                    }
                    else
                    {
                        btnResult.BackColor = Color.Green;
                        btnResult.Text = "PASS";
                    }
                }
            }
            // Runs whether or not the init steps succeeded, so the port that initTestCable opened
            // is released on every path past the selection check.
            myFtdiDevice.Close();

        }

        /// <summary>
        /// Builds a 384-byte write packet from the six text boxes and sends it, expecting a 4-byte
        /// reply whose byte 1 carries the status. All six fields must be non-empty before the cable
        /// is touched.
        /// </summary>
        private void btnWriteFlash_Click(object sender, EventArgs e)
        {
            byte errorCount = 0;
            btnResult.Visible = false;
            btnResult.Visible = true;

            //check device type selection
            if (cmbBoardType.SelectedIndex == -1)
            {
                textBox1.Text = "Select a device type from the list \r\n";
                btnResult.BackColor = Color.Orange;
                btnResult.Text = "SELECT DEVICE";
                return;
            }

            //check if strings are available
            if ((txtManufacturer.Text.Length == 0) || (txtModel.Text.Length == 0) || (txtVersion.Text.Length == 0) || (txtSerial.Text.Length == 0) || (txtDescription.Text.Length == 0) || txtURL.Text.Length == 0)
            {
                textBox1.Text = "Cannot write the vendor string. Please enter the Manufacturer, Model, Version, Serial, Description and URL strings \r\n";
                btnResult.BackColor = Color.Red;
                btnResult.Text = "ENTER ALL FIELDS";
                return;
            }

            FTDI myFtdiDevice = new FTDI();
            byte[] readBuffer = new byte[512];
            byte[] writeBuffer = new byte[512];

            // Initialise The Test Connection
            bool result = initTestCable(ref myFtdiDevice);
            //sending commands to device
            if (result == true)
            {
                // Initialise FT312D
                result = initFT312D(ref myFtdiDevice);
                if (result == true)
                {
                    // write vendor string to device
                    byte[] bstring;

                    //clear the vendor string
                    for (int i = 0; i < 512; i++) { writeBuffer[i] = 0x00; }

                    //each string is cut to its slot, leaving room for its terminating zero

                    //Manufacturer
                    bstring = StrToByteArray(txtManufacturer.Text);
                    // Copies stop at the UTF-8 byte count or at the slot size minus one, whichever
                    // comes first, so a slot of size N keeps at most N−1 bytes. The limit counts
                    // bytes, so text with multi-byte characters fits fewer characters than the
                    // slot size.
                    for (int i = 0; (i < bstring.Length) && (i < (int)vendorStringSize.SIZE_MANUFACTURER - 1); i++) { writeBuffer[(int)vendorStringOffset.INDEX_MANUFACTURER + i] = bstring[i]; }

                    //Model
                    bstring = StrToByteArray(txtModel.Text);
                    for (int i = 0; (i < bstring.Length) && (i < (int)vendorStringSize.SIZE_MODEL - 1); i++) { writeBuffer[(int)vendorStringOffset.INDEX_MODEL + i] = bstring[i]; }

                    //Version
                    bstring = StrToByteArray(txtVersion.Text);
                    for (int i = 0; (i < bstring.Length) && (i < (int)vendorStringSize.SIZE_VERSION - 1); i++) { writeBuffer[(int)vendorStringOffset.INDEX_VERSION + i] = bstring[i]; }

                    //Serial
                    bstring = StrToByteArray(txtSerial.Text);
                    for (int i = 0; (i < bstring.Length) && (i < (int)vendorStringSize.SIZE_SERIAL - 1); i++) { writeBuffer[(int)vendorStringOffset.INDEX_SERIAL + i] = bstring[i]; }

                    //Description
                    bstring = StrToByteArray(txtDescription.Text);
                    for (int i = 0; (i < bstring.Length) && (i < (int)vendorStringSize.SIZE_DESCRIPTION - 1); i++) { writeBuffer[(int)vendorStringOffset.INDEX_DESCRIPTION + i] = bstring[i]; }

                    //URL
                    bstring = StrToByteArray(txtURL.Text);
                    for (int i = 0; (i < bstring.Length) && (i < (int)vendorStringSize.SIZE_URL - 1); i++) { writeBuffer[(int)vendorStringOffset.INDEX_URL + i] = bstring[i]; }

                    //Pattern
                    writeBuffer[(int)vendorStringOffset.INDEX_VALID_STRING] = 0xAA;
                    writeBuffer[(int)vendorStringOffset.INDEX_VALID_STRING + 1] = 0x55;


                    // The header is written last, so bytes 0 to 3 hold the command and length no
                    // matter what the data loops placed in the buffer.
                    writeBuffer[0] = (byte)testCommands.TEST_CMD_WRITE_STRING;		// Command
                    writeBuffer[1] = 0x00;		// Length = 380
                    // 380 is split little-endian: 380 & 0xFF gives 0x7C (124) in byte 2, and 380
                    // >> 8 gives 1 in byte 3, since 124 + 1 × 256 = 380.
                    writeBuffer[2] = 380 & 0xFF;
                    writeBuffer[3] = 380 >> 8;

                    // Sends 384 bytes (the 4-byte header plus the 380-byte block) and waits for a
                    // 4-byte reply. The send and receive lengths are the reverse of those in Read
                    // Flash.
                    result = sendCommandPacket(myFtdiDevice, writeBuffer, 300 + 84, 0x04, ref readBuffer);
                    if ((result == true) && (readBuffer[1] == (byte)testStatus.TEST_STATUS_PASS))
                    {
                        textBox1.Text += " \r\n Writing Vendor String: PASS";
                        btnResult.BackColor = Color.Green;
                        btnResult.Text = "PASS";
                    }
                    else
                    {
                        textBox1.Text += " \r\n Writing Vendor String: Failed";
                        errorCount++;
                        btnResult.BackColor = Color.Red;
                        btnResult.Text = "FAIL";
                    }
                }
            }
            myFtdiDevice.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes whichever form Windows Forms reports as active at the moment of the click.
            Form.ActiveForm.Close();
        }

        private void btnClearScreen_Click(object sender, EventArgs e)
        {
            clearScreen();
            cmbBoardType.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies the six text boxes into every matching element under /Interfaces/UART/ in the XML
        /// file and saves it. The file must already exist, and elements are only updated, never
        /// created, so a missing element leaves that string unsaved without any error.
        /// </summary>
        private void btnWriteFile_Click(object sender, EventArgs e)
        {
            btnResult.Visible = false;
            btnResult.Visible = true;

            //chech device type selection
            if (cmbBoardType.SelectedIndex == -1)
            {
                clearScreen();
                textBox1.Text = "Select a device type from the list \r\n";
                btnResult.BackColor = Color.Orange;
                btnResult.Text = "SELECT DEVICE";
                return;
            }
            else
            {
                textBox1.Text = "Write Vendor Strings to the configuration file. \r\n";
                btnResult.BackColor = Color.Orange;
                btnResult.Text = "Write Config File";
            }

            //check if strings are available
            if ((txtManufacturer.Text.Length == 0) || (txtModel.Text.Length == 0) || (txtVersion.Text.Length == 0) || (txtSerial.Text.Length == 0) || (txtDescription.Text.Length == 0) || txtURL.Text.Length == 0)
            {
                textBox1.Text = "Cannot write the vendor string. Please enter the Manufacturer, Model, Version, Serial, Description and URL strings \r\n";
                btnResult.BackColor = Color.Red;
                btnResult.Text = "FAIL";
                return;
            }

            // retrieving the device type selected
            string device = "";
            // Every index maps to UART, so the XPath prefix becomes /Interfaces/UART/.
            getDeviceString(cmbBoardType.SelectedIndex, ref device);

            //adding / to the device type to match the xml file path
            device = "/Interfaces/" + device + "/";

            XmlDocument xDoc = new XmlDocument();
            // With no resolver, the document loads without fetching external DTDs or entities.
            xDoc.XmlResolver = null;
            try
            {
                // Any exception from Load, whether from a missing file or from malformed XML, ends
                // in the same "Config file Missing" result.
                xDoc.Load(xmlFileName);
            }
            catch
            {
                textBox1.Text += "Write Vendor Strings to the configuration file.:FAILED \r\n";
                textBox1.Text += "Please copy the configuration file to the application directory. \r\n";
                btnResult.BackColor = Color.Red;
                btnResult.Text = "Config file Missing";
                return;
            }



            //Manufacturer string
            XmlNodeList xNode = xDoc.SelectNodes(device + "manufacturer");
            // All matching nodes get the same value, and zero matches leave the file unchanged for
            // this field.
            foreach (XmlNode node in xNode)
            {
                node.InnerText = txtManufacturer.Text;
            }

            //Model string
            xNode = xDoc.SelectNodes(device + "model");
            foreach (XmlNode node in xNode)
            {
                node.InnerText = txtModel.Text;
            }

            //Version string
            xNode = xDoc.SelectNodes(device + "version");
            foreach (XmlNode node in xNode)
            {
                node.InnerText = txtVersion.Text;
            }

            //serial string
            xNode = xDoc.SelectNodes(device + "serial");
            foreach (XmlNode node in xNode)
            {
                node.InnerText = txtSerial.Text;
            }

            //Description string
            xNode = xDoc.SelectNodes(device + "description");
            foreach (XmlNode node in xNode)
            {
                node.InnerText = txtDescription.Text;
            }

            //URL string
            xNode = xDoc.SelectNodes(device + "uri");
            // The URL text box maps to an element named uri, not url.
            foreach (XmlNode node in xNode)
            {
                node.InnerText = txtURL.Text;
            }


            try
            {
                // Save rewrites the whole file. An exception here, such as one from a read-only
                // file, gives FAIL and leaves the edited values in the text boxes.
                xDoc.Save(xmlFileName);
            }
            catch
            {
                textBox1.Text += "Write Vendor Strings to the configuration file.:FAILED \r\n";
                btnResult.BackColor = Color.Red;
                btnResult.Text = "FAIL";
                return;
            }
            // Assignment rather than append replaces the earlier progress lines with the single
            // PASS line.
            textBox1.Text = "Write Vendor Strings to the configuration file: PASS \r\n";
            btnResult.BackColor = Color.Green;
            btnResult.Text = "PASS";

        }

        /// <summary>
        /// Reloads the fields from the XML file, the same way a change of board type does.
        /// </summary>
        private void btnReadFile_Click(object sender, EventArgs e)
        {
            //calls the readConfigFile()
            readConfigFile();
        }

        //reading the required vendor string
        private void cmbBoardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //calls the readConfigFile()
            readConfigFile();
        }

        /// <summary>
        /// Fills the six text boxes from the XML file for the chosen board type. Fields whose
        /// element is absent stay empty because clearScreen runs first. When several elements
        /// match, the last one in document order wins, since each loop overwrites the box.
        /// </summary>
        private void readConfigFile()
        {
            //clears the screen before reading the file
            clearScreen();

            //chech device type selection
            if (cmbBoardType.SelectedIndex == -1)
            {
                textBox1.Text = "Select a device type from the list \r\n";
                btnResult.BackColor = Color.Orange;
                btnResult.Text = "SELECT DEVICE";
                return;
            }
            else
            {
                textBox1.Text = "Read Vendor Strings from the configuration file. \r\n";
                btnResult.BackColor = Color.Orange;
                btnResult.Text = "Read Config File";
            }

            // retrieving the device type selected
            string device = "";
            getDeviceString(cmbBoardType.SelectedIndex, ref device);

            //adding / to the device type to match the xml file path
            device = "/Interfaces/" + device + "/";

            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            try
            {
                xDoc.Load(xmlFileName);
            }
            catch 
            {
                textBox1.Text += "Read Vendor Strings from the configuration file.:FAILED \r\n";
                textBox1.Text += "Please copy the configuration file to the application directory. \r\n";
                btnResult.BackColor = Color.Red;
                btnResult.Text = "Config file Missing";
                return;
            }


            //selecting the required Manufacturer string and displaying it in the designated field
            XmlNodeList xNode = xDoc.SelectNodes(device+ "manufacturer");
            foreach (XmlNode node in xNode)
            {
                txtManufacturer.Text = node.InnerText;
            }

            //selecting the required Model string and displaying it in the designated field
            xNode = xDoc.SelectNodes(device + "model");
            foreach (XmlNode node in xNode)
            {
                txtModel.Text = node.InnerText;
            }

            //selecting the required Version string and displaying it in the designated field
            xNode = xDoc.SelectNodes(device+ "version");
            foreach (XmlNode node in xNode)
            {
                txtVersion.Text = node.InnerText;
            }

            //selecting the required serial string and displaying it in the designated field
            xNode = xDoc.SelectNodes(device+ "serial");
            foreach (XmlNode node in xNode)
            {
                txtSerial.Text = node.InnerText;
            }

            //selecting the required Description string and displaying it in the designated field
            xNode = xDoc.SelectNodes(device+ "description");
            foreach (XmlNode node in xNode)
            {
                txtDescription.Text = node.InnerText;
            }

            //selecting the required URL string and displaying it in the designated field
            xNode = xDoc.SelectNodes(device+ "uri");
            foreach (XmlNode node in xNode)
            {
                txtURL.Text = node.InnerText;
            }

            // The PASS line replaces the log even when no elements matched, so PASS only means
            // that the file loaded.
            textBox1.Text = "Read Vendor Strings from the configuration file.:PASS \r\n";
        }

        //function to return the device type based on the combo box selection
        void getDeviceString(int deviceType, ref string deviceTypeString)
        {
            switch (deviceType)
            {
                case 1:
                    {
                        deviceTypeString = "UART";
                        break;
                    }

                default:
                    {
                        deviceTypeString = "UART";
                        break;
                    }
            }//end of switch
        }

        /// <summary>
        /// Resets all six fields, the log box and the result button to an orange, empty state. It
        /// is called at the start of Read Flash and of every config-file read.
        /// </summary>
        void clearScreen()
        {
            btnResult.Visible = false;
            btnResult.Visible = true;
            txtManufacturer.Text = "";
            txtModel.Text = "";
            txtVersion.Text = "";
            txtSerial.Text = "";
            txtDescription.Text = "";
            txtURL.Text = "";
            textBox1.Text = "";
            btnResult.BackColor = Color.Orange;
            btnResult.Text = "";
        }

        #region initializing the test cable

        /// <summary>
        /// Enumerates FTDI devices, logs each one, opens the first one in the list by serial number
        /// and sets 9600 baud, 8N1, no flow control and a 5000 ms read timeout. The new instance is
        /// handed to the caller before any check, so the caller's Close also reaches it on every
        /// failure path. It returns false at the first failing step after logging that step's
        /// status.
        /// </summary>
        bool initTestCable(ref FTDI outFtdiDevice)
        {
            UInt32 ftdiDeviceCount = 0;
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            // Create new instance of the FTDI device class
            FTDI myFtdiDevice = new FTDI();
            outFtdiDevice = myFtdiDevice;
            // Determine the number of FTDI devices connected to the machine
            ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);

            // Check status
            textBox1.Text = "CHECKING THE TEST SETUP \r\n";
            textBox1.Text += "--------------------------------------------------- \r\n";
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                textBox1.Text += "Number of FTDI devices: " + ftdiDeviceCount.ToString() + "\r\n";
            }
            else
            {
                textBox1.Text += "Failed to get number of devices (error " + ftStatus.ToString() + ") \r\n";
                return (false);
            }
            // A zero count with FT_OK status is logged with the same text as a failed count, but
            // it also sets the result button to prompt for the cable.
            if (ftdiDeviceCount == 0)
            {
                textBox1.Text += "Failed to get number of devices (error " + ftStatus.ToString() + ") \r\n";
                btnResult.Text = "Connect Test Cable";
                btnResult.BackColor = Color.Orange;
                return (false);
            }

            // Allocate storage for device info list
            FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];

            // Populate our device list
            ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);

            // The listing only feeds the log, and the open below uses entry 0 even when more
            // devices are present.
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                for (UInt32 i = 0; (i < ftdiDeviceCount); i++)
                {
                    textBox1.Text += "Device Index: " + i.ToString() + "\r\n";
                    textBox1.Text += "Flags: " + string.Format("{0:x}", ftdiDeviceList[i].Flags) + "\r\n";
                    textBox1.Text += "Type: " + ftdiDeviceList[i].Type.ToString() + "\r\n";
                    textBox1.Text += "ID: " + string.Format("{0:x}", ftdiDeviceList[i].ID) + "\r\n";
                    textBox1.Text += "Location ID: " + string.Format("{0:x}", ftdiDeviceList[i].LocId) + "\r\n";
                    textBox1.Text += "Serial Number: " + ftdiDeviceList[i].SerialNumber.ToString() + "\r\n";
                    textBox1.Text += "Description: " + ftdiDeviceList[i].Description.ToString() + "\r\n";

                }
            }

            // Open first device in our list by serial number
            ftStatus = myFtdiDevice.OpenBySerialNumber(ftdiDeviceList[0].SerialNumber);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                textBox1.Text += "Failed to open device (error " + ftStatus.ToString() + ")\r\n";
                return (false);
            }

            // Set up device data parameters
            // Set Baud rate to 9600
            ftStatus = myFtdiDevice.SetBaudRate(9600);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                textBox1.Text += "Failed to set Baud rate (error " + ftStatus.ToString() + ")\r\n";
                return (false);
            }

            // Set data characteristics - Data bits, Stop bits, Parity
            ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                textBox1.Text += "Failed to set data characteristics (error " + ftStatus.ToString() + ")\r\n";
                return (false);
            }

            // Set flow control - no flow control
            ftStatus = myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_NONE, 0x0, 0x0);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                textBox1.Text += "Failed to set flow control (error " + ftStatus.ToString() + ")\r\n";
                return (false);
            }

            // Set read timeout to 5 seconds, write timeout to infinite
            ftStatus = myFtdiDevice.SetTimeouts(5000, 0);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                textBox1.Text += "Failed to set timeouts (error " + ftStatus.ToString() + ")\r\n";
                return (false);
            }
            return (true);
        }

        #endregion

        #region Initializing the FT312D

        /// <summary>
        /// Two handshakes confirm that the FT312D answers before the main command runs. The first
        /// is a device query whose 14-byte reply is logged as the device type, and the second is a
        /// config-pin read that must return 5 bytes. Only the transport result is checked, and the
        /// pin values themselves are not inspected.
        /// </summary>
        bool initFT312D(ref FTDI inFtdiDevice)
        {
            FTDI myFtdiDevice = inFtdiDevice;
            byte errorCount = 0;
            byte[] writeBuffer = new byte[512];
            byte[] readBuffer = new byte[512];
            string version;
            bool result = false;

            // Read the version of the test cable
            writeBuffer[0] = (byte)testCommands.TEST_CMD_GET_FT312D_DEVICE;		// Command "p"
            writeBuffer[1] = 0x00;		// Length
            writeBuffer[2] = 0x00;
            writeBuffer[3] = 0x00;
            // Waits for 14 bytes: a 4-byte header followed by 10 bytes of type text.
            result = sendCommandPacket(myFtdiDevice, writeBuffer, 0x04, 10 + 4, ref readBuffer);

            if (result == true)
            {
                version = ByteArrayToString(readBuffer);
                textBox1.Text += "\r\n FT312D TEST OBSERVATIONS";
                textBox1.Text += "\r\n ============================ ";
                // Substring(4) skips the 4-byte header, and the rest of the 512-byte buffer, zeros
                // included, is decoded into the logged text.
                textBox1.Text += "\r\n Device Type: " + version.Substring(4);


                // Read the port A,B and C status
                writeBuffer[0] = (byte)testCommands.TEST_CMD_READ_CONFIG_PINS;		// Command
                // Bytes 2 and 3 still hold zero from the first command, so this is again a
                // zero-length 4-byte packet.
                writeBuffer[1] = 0x00;		// Length = 0
                result = sendCommandPacket(myFtdiDevice, writeBuffer, 0x04, 0x04 + 1, ref readBuffer);
                if (result == true)
                {
                    return (true);
                }
                else
                {
                    textBox1.Text += " \r\n Inteface Pins Value is wrong: Test Failed";
                    errorCount++;
                    return (false);
                }

            }
            return (false);
        }
        /// <summary>
        /// Writes iCommandLength bytes, then polls every 50 ms until at least iReceiveLength bytes
        /// wait in the receive queue, and reads everything available into a fresh 512-byte buffer
        /// that replaces the caller's. The poll stops after 100 rounds, about 5 seconds. If the
        /// queue is still empty on the round where retries is 10 (about 550 ms in), the device is
        /// closed and the user is asked to reconnect the FT312D.
        /// </summary>
        bool sendCommandPacket(FTDI myFtdiDevice, byte[] bCommand, int iCommandLength, int iReceiveLength, ref byte[] bReceiveStatus)
        {
            bool result = true;
            // Send test command to the device
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
            UInt32 bytesWritten = 0;
            ftStatus = myFtdiDevice.Write(bCommand, iCommandLength, ref bytesWritten);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                textBox1.Text += "Failed to write to device (error " + ftStatus.ToString() + ") \r\n";
                return false;
            }

            // Check for response
            UInt32 bytesAvailable = 0;
            UInt16 retries = 0;

            // For example, with iReceiveLength 384 and data arriving in pieces, the loop keeps
            // going past round 10 as long as some bytes have arrived, and it gives up only at
            // round 100.
            do
            {
                // If no data after 10 tries then the FT312D has to be reconnected
                Thread.Sleep(50);
                ftStatus = myFtdiDevice.GetRxBytesAvailable(ref bytesAvailable);

                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    textBox1.Text += "Failed to get number of bytes available to read (error " + ftStatus.ToString() + ")";
                    textBox1.Text += "\r\n";
                    return (false);
                }
                else if ((bytesAvailable == 0) && (retries == 10))
                {
                    textBox1.Text += " \r\n PLEASE CONNECT TO FT312D AND RE-RUN THE TEST \r\n";
                    ftStatus = myFtdiDevice.Close();

                    btnResult.Text = "Connect and Power Up FT312D";
                    btnResult.BackColor = Color.Red;
                    return (false);
                }
                retries++;
            } while ((bytesAvailable < (UInt32)iReceiveLength) && (retries < 100));

            // A timeout returns false without its own log line, so the failure message printed by
            // the caller is what reports it.
            if (retries == 100)
            {
                return (false);
            }
            // Read status response from the device
            UInt32 bytesReceived = 0;
            byte[] readBuffer = new byte[512];

            // Reads the whole available count, which can be more than iReceiveLength, while
            // callers look only at the status in byte 1.
            ftStatus = myFtdiDevice.Read(readBuffer, bytesAvailable, ref bytesReceived);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                textBox1.Text += "Failed to read data (error " + ftStatus.ToString() + ") \r\n";
                return (false);
            }

            // The caller's array reference is swapped for this new buffer, so the caller's own
            // preallocated buffer is never written.
            bReceiveStatus = readBuffer;
            return (result);
        }

        #endregion

        #region Convert string to byte array

        public static byte[] StrToByteArray(string str)
        {
            // Encodes as UTF-8, so non-ASCII text takes more than one byte per character, and that
            // affects the slot limits in Write Flash.
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(str);
        }

        #endregion

        #region Convert byte array to string

        public static string ByteArrayToString(byte[] bytes)
        {
            // Decodes every byte of the array, zeros included, so a zero-padded buffer yields NUL
            // characters after the text, and invalid sequences become replacement characters.
            System.Text.Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetString(bytes);
        }

        #endregion

        /// <summary>
        /// Sends the same 384-byte write command as Write Flash but with an all-zero block, so the
        /// validity marker becomes 0x00 0x00 and a later Read Flash reports No Vendor String.
        /// </summary>
        private void btnEraseFlash_Click(object sender, EventArgs e)
        {
            byte errorCount = 0;
            btnResult.Visible = false;
            btnResult.Visible = true;

            //chech device type selection
            if (cmbBoardType.SelectedIndex == -1)
            {
                textBox1.Text = "Select a device type from the list \r\n";
                btnResult.BackColor = Color.Orange;
                btnResult.Text = "SELECT DEVICE";
                return;
            }

            FTDI myFtdiDevice = new FTDI();
            byte[] readBuffer = new byte[512];
            byte[] writeBuffer = new byte[512];

            // Initialise The Test Connection
            bool result = initTestCable(ref myFtdiDevice);
            //sending commands to device
            if (result == true)
            {
                // Initialise FT312D
                result = initFT312D(ref myFtdiDevice);
                if (result == true)
                {
                    // erase vendor string on device

                    //clear the vendor string
                    for (int i = 0; i < 512; i++) { writeBuffer[i] = 0x00; }
                    //Pattern
                    writeBuffer[(int)vendorStringOffset.INDEX_VALID_STRING] = 0x00;
                    writeBuffer[(int)vendorStringOffset.INDEX_VALID_STRING + 1] = 0x00;


                    writeBuffer[0] = (byte)testCommands.TEST_CMD_WRITE_STRING;		// Command
                    writeBuffer[1] = 0x00;		// Length = 380
                    writeBuffer[2] = 380 & 0xFF;
                    writeBuffer[3] = 380 >> 8;

                    result = sendCommandPacket(myFtdiDevice, writeBuffer, 384, 0x04, ref readBuffer);
                    if ((result == true) && (readBuffer[1] == (byte)testStatus.TEST_STATUS_PASS))
                    {
                        textBox1.Text += " \r\n Erasing Vendor String: PASS";
                        btnResult.BackColor = Color.Green;
                        btnResult.Text = "PASS";
                    }
                    else
                    {
                        textBox1.Text += " \r\n Erasing Vendor String: Failed";
                        errorCount++;
                        btnResult.BackColor = Color.Red;
                        btnResult.Text = "FAIL";
                    }
                }
            }
            myFtdiDevice.Close();
        }

        private void frmFT312DConfiguration_Load(object sender, EventArgs e)
        {
            // Moving from no selection to index 0 raises SelectedIndexChanged, which loads the
            // fields from the XML file as soon as the form opens.
            cmbBoardType.SelectedIndex = 0;
        }

    }
}
