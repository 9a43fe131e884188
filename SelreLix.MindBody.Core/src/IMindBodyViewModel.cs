using System;
using SelreLix.Core.Codec;

namespace SelreLix.MindBody.Core
{
    /// <summary>
    /// What a controller drives: decoded readings go in through AddData, and the process clock's
    /// steps arrive as OnPositionUpdated (each Interval) and OnCalcPositionUpdated (each
    /// CalcInterval). ConsumeDataForCalc ends the calculation step once its results are used.
    /// </summary>
    public interface IMindBodyViewModel
    {
        IMindBodyModel Model { get; }

        void Start();

        void Stop();

        void AddData(IDecodeData data);

        void OnPositionUpdated(TimeSpan position);

        void OnCalcPositionUpdated(TimeSpan calcPosition);

        void ConsumeDataForCalc();
    }
}
