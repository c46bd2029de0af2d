using System.Windows.Forms;
using FTD2XX_NET;//This is the namespace for the FTD2XX.NET interface
                 //This namespace also has some status type enums and structures

namespace FT312D_Configuration
{
    public enum testCommands
    {
        /// <summary>
        /// Command codes run consecutively from 0x70 to 0x76.
        /// </summary>
        TEST_CMD_GET_FT312D_DEVICE = 0x70,
        TEST_CMD_READ_STRING = 0x71,
        TEST_CMD_WRITE_STRING = 0x72,
        TEST_CMD_READ_CONFIG_PINS = 0x73,
        TEST_CMD_CONFIGURE_PORTC_PINS = 0x74,
        TEST_CMD_READ_PORTC_PINS = 0x75,
        TEST_CMD_WRITE_PORTC_PINS = 0x76
    };

    //Enumeration for test status
    public enum testStatus
    {
        TEST_STATUS_PASS = 0,
        TEST_STATUS_FAIL
    };

    //Enumeration of all of the offsets of the respective strings
    public enum vendorStringOffset
    {
        /// <summary>
        /// Each offset is the previous offset plus that field's size (4 + 64 = 68, 68 + 32 = 100),
        /// so the strings sit back to back; resizing one means shifting every later offset.
        /// </summary>
        INDEX_MANUFACTURER = 4,
        INDEX_MODEL = 68,
        INDEX_VERSION = 100,
        INDEX_SERIAL = 108,
        INDEX_DESCRIPTION = 140,
        INDEX_URL = 268,
        INDEX_RESERVED1 = 364,
        /// <summary>
        /// This last field ends at 382 + 2 = 384.
        /// </summary>
        INDEX_VALID_STRING = 382
    }

    //Enumeration of all of the sizes of each of the strings
    public enum vendorStringSize
    {
        SIZE_MANUFACTURER = 64,
        SIZE_MODEL = 32,
        SIZE_VERSION = 8,
        SIZE_SERIAL = 32,
        SIZE_DESCRIPTION = 128,
        SIZE_URL = 96,
        SIZE_RESERVED1 = 18,
        SIZE_VALID_STRING = 2
    }
}
