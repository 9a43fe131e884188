/*
 * Declares two void callback types, one taking a SleepParameter and the other a
 * MattressReportBase.
 */
using EvveVo.DAL;

namespace BRARENEX.Sleep
{
    public delegate void Sleep_Handle(SleepParameter _return);

    public delegate void Sleep_Handle_Stop(MattressReportBase _return);
}
