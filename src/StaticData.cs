namespace SmartWatchTestTool
{
    class StaticData
    {
        //device type of a paired device record
        public enum EnmDevType { COMPUTER = 1, PHONE = 2, HEARDSET = 4 }
    }

    //one device reported by a BT inquiry event
    class ProtSysBtInqDevItem
    {
        public byte dtype;
        public byte rssi;
        public byte[] btaddr;
        public byte nameLen;
        public byte[] btname;
    }

    //one record of the paired device list
    class ProtSysBtPeerDevItem
    {
        public byte dtype;
        public byte resv;
        public byte[] btaddr;
    }

    //one record of the connected device list
    class ProtSysBtConnDevItem
    {
        public ushort handle;
        public byte[] btaddr;
    }
}
