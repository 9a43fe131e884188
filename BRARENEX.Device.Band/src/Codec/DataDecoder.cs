/*
 * Turns one received band packet into a typed reading, choosing the layout from the byte at index
 * 2: the default and QingXu layouts fill a DecodeData, the FeiYan layout fills a DecodeFeiYanData,
 * and any other value goes to the base decoder. Two-byte fields are read high byte first. Time is
 * stamped from the local clock when decoding happens, not read from the packet.
 */
using BRARENEX.Device.Band.Data;
using BRARENEX.Device.Base.Codec;
using SelreLix.Core.Codec;
using System;

namespace BRARENEX.Device.Band.Codec
{
    /// <summary>
    /// A5 0F 00 35 32 00 17 00 26 00 00 00 BF 1A 11 20 03 08 37 00 00 5A
    /// A5 0F 00 35 32 0B 17 00 5E 0B 00 00 BF 1A 11 28 03 00 3E 00 06 7C
    /// A5 0F 00 35 32 0B 17 00 5E 0B 00 00 BF 1A 11 42 03 00 3E 00 04 5A
    /// </summary>
    public class DataDecoder : DeviceDataDecoder
    {
        public DataDecoder()
        {
            // The reads below reach index 21, so a buffer shorter than 22 bytes throws
            // IndexOutOfRangeException in either branch.
            DataLength = 23;
        }

        protected override IDecodeData GetPhysiologyData(byte[] bytes)
        {
            // Enum.ToObject accepts any byte, including values the enum does not define, so
            // unlisted values and KeepAlive reach the base call after the switch.
            var type = (PhysiologyDataType)Enum.ToObject(typeof(PhysiologyDataType), bytes[2]);
            switch (type)
            {
                case PhysiologyDataType.QingXu:
                case PhysiologyDataType.Default:
                    var data = new DecodeData
                    {
                        Time = DateTime.Now,
                        Temperature = (bytes[10] << 8 | bytes[11]) / 10.0f,
                        BodyMovementLevel = bytes[13],
                        HeartBeatInterphas = bytes[14] << 8 | bytes[15],
                        BloodOxygen = bytes[16],
                        Power = bytes[21],
                    };
                    // The zero check keeps HeartRate at 0 instead of Infinity. An interval of 800
                    // gives 60000 / 800 = 75.0.
                    data.HeartRate = data.HeartBeatInterphas == 0 ? 0 : 60000.0 / data.HeartBeatInterphas;
                    // The collection always ends up with five entries in this order: byte 3, then
                    // the pairs 4–5, 6–7 and 8–9, then the pair 18–19.
                    data.BodyMovementCollection.Add(bytes[3]);
                    for (int i = 0; i < 3; i++)
                    {
                        // When i is 0 this reads bytes 4 and 5; when i is 2 it reads bytes 8 and
                        // 9.
                        data.BodyMovementCollection.Add(bytes[4 + 2 * i] << 8 | bytes[4 + 2 * i + 1]);
                    }
                    data.BodyMovementCollection.Add(bytes[18] << 8 | bytes[19]);
                    return data;
                case PhysiologyDataType.FeiYan:
                    // Each field is a single byte except Temperature, which is bytes 19–20 in
                    // tenths. Bytes 6, 8 and 11 are kept raw.
                    return new DecodeFeiYanData
                    {
                        Time = DateTime.Now,
                        ID = bytes[3],
                        AvgID = bytes[4],
                        HeartRateAvg = bytes[5],
                        BloodOxygenAvg = bytes[7],
                        HeartRate = bytes[9],
                        BloodOxygen = bytes[10],
                        AtrialPrematureBeat = bytes[12],
                        VentricularPrematureBeat = bytes[13],
                        Tachycardia = bytes[14],
                        AtrialFibrillation = bytes[15],
                        Systolic = bytes[16],
                        Diastolic = bytes[17],
                        CardiacArrest = bytes[18],
                        Temperature = ((bytes[19] << 8) + bytes[20]) / 10.0,
                        Power = bytes[21],
                        Data6 = bytes[6],
                        Data8 = bytes[8],
                        Data11 = bytes[11],
                    };
            }
            // Any type not handled above gets the base decoder's result.
            return base.GetPhysiologyData(bytes);
        }
    }
}
