namespace SmartWatchTestTool
{
    //CRC-16/MODBUS of the frame: reflected polynomial 0xA001, initial value 0xFFFF, no final xor
    class Crc16
    {
        public static ushort crc16_calc(byte[] pData, int offset, ushort length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= pData[offset + i];
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 1) != 0) crc = (ushort)((crc >> 1) ^ 0xA001);
                    else crc >>= 1;
                }
            }
            return crc;
        }
    }
}
