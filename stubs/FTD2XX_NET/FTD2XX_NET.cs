// Stand-in for FTDI's .NET wrapper of its D2XX driver (FTD2XX_NET), written from the calls that
// FT312D Configuration makes; it reaches no USB device. Behind it is a plain emulation of what the
// program expects to be plugged in: one USB-serial test cable whose far end is an FT312D that
// answers the form's test command packets [command, status, length low, length high, data...].
using System;
using System.Collections.Generic;
using System.Text;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED
        }

        public enum FT_DATA_BITS { FT_BITS_8 = 8 }

        public enum FT_STOP_BITS { FT_STOP_BITS_1 = 0 }

        public enum FT_PARITY { FT_PARITY_NONE = 0 }

        public enum FT_FLOW_CONTROL { FT_FLOW_NONE = 0 }

        public class FT_DEVICE_INFO_NODE
        {
            public UInt32 Flags;
            public string Type;
            public UInt32 ID;
            public UInt32 LocId;
            public string SerialNumber;
            public string Description;
        }

        // Whether the emulated test cable is plugged in; a test may unplug it
        public static bool CablePlugged = true;

        const string cableSerialNumber = "FT312D01";

        // The FT312D's vendor string block (bytes 4..383 of a read string answer), kept for the life of the process
        static readonly byte[] vendorString = new byte[380];

        bool opened;
        readonly Queue<byte> rxQueue = new Queue<byte>();

        public FT_STATUS GetNumberOfDevices(ref UInt32 devcount)
        {
            devcount = CablePlugged ? 1u : 0u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (!CablePlugged)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            devicelist[0] = new FT_DEVICE_INFO_NODE { Flags = 0x2, Type = "FT_DEVICE_232R", ID = 0x04036001, LocId = 0x11, SerialNumber = cableSerialNumber, Description = "TTL232R-3V3" };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            opened = CablePlugged && serialnumber == cableSerialNumber;
            return opened ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS SetBaudRate(UInt32 BaudRate)
        {
            return OpenedStatus();
        }

        public FT_STATUS SetDataCharacteristics(FT_DATA_BITS DataBits, FT_STOP_BITS StopBits, FT_PARITY Parity)
        {
            return OpenedStatus();
        }

        public FT_STATUS SetFlowControl(FT_FLOW_CONTROL FlowControl, byte Xon, byte Xoff)
        {
            return OpenedStatus();
        }

        public FT_STATUS SetTimeouts(UInt32 ReadTimeout, UInt32 WriteTimeout)
        {
            return OpenedStatus();
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref UInt32 numBytesWritten)
        {
            if (!opened)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            numBytesWritten = (UInt32)numBytesToWrite;
            AnswerCommand(dataBuffer);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref UInt32 RxQueue)
        {
            RxQueue = (UInt32)rxQueue.Count;
            return OpenedStatus();
        }

        public FT_STATUS Read(byte[] dataBuffer, UInt32 numBytesToRead, ref UInt32 numBytesRead)
        {
            for (numBytesRead = 0; numBytesRead < numBytesToRead && rxQueue.Count > 0; numBytesRead++)
            {
                dataBuffer[numBytesRead] = rxQueue.Dequeue();
            }
            return OpenedStatus();
        }

        public FT_STATUS Close()
        {
            FT_STATUS status = OpenedStatus();
            opened = false;
            rxQueue.Clear();
            return status;
        }

        FT_STATUS OpenedStatus()
        {
            return opened ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        #region emulated FT312D

        // Answers a command packet with the codes of testCommands in the program's Globals.cs
        void AnswerCommand(byte[] packet)
        {
            byte[] data;
            switch (packet[0])
            {
                case 0x70: // TEST_CMD_GET_FT312D_DEVICE: the device type text
                    data = Encoding.ASCII.GetBytes("FT312D UART");
                    break;
                case 0x71: // TEST_CMD_READ_STRING: the vendor string block as last written
                    data = vendorString;
                    break;
                case 0x72: // TEST_CMD_WRITE_STRING: keeps the data that follows the header
                    Array.Copy(packet, 4, vendorString, 0, packet[2] | (packet[3] << 8));
                    data = new byte[0];
                    break;
                case 0x73: // TEST_CMD_READ_CONFIG_PINS: one byte of pin levels
                    data = new byte[1];
                    break;
                default:
                    return;
            }
            rxQueue.Enqueue(packet[0]);
            rxQueue.Enqueue(0x00); // status: success
            rxQueue.Enqueue((byte)(data.Length & 0xFF));
            rxQueue.Enqueue((byte)(data.Length >> 8));
            foreach (byte b in data)
            {
                rxQueue.Enqueue(b);
            }
        }

        #endregion
    }
}
