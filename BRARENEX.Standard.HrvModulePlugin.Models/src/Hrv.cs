/*
 * Carries one HRV snapshot as plain get/set properties over private fields, with no checks and
 * nothing derived. LfDivideHf, Tp, Lfnorm and Hfnorm are stored as given and are not recomputed
 * from Lf, Hf or Vlf, so they agree only if the producer sets them together. The wave analyser
 * uses only MeanHr, Sdnn, Rmssd and Lfnorm, in the order the snapshots are added.
 */
using System;
using System.Diagnostics;

namespace BRARENEX.Standard.HrvModulePlugin.Models
{
  /// <summary>
  /// One HRV snapshot handed to the wave analyser, taken at DateTime. Time-domain values are in
  /// milliseconds, band powers in ms², Lfnorm and Hfnorm in normalized units and MeanHr in beats a
  /// minute; a MeanHr of -1 marks a step without data.
  /// </summary>
  public class Hrv
  {
    /// <summary>
    /// Each backing field is hidden from the debugger's variable view, so a snapshot shows each
    /// value once, under its property.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    DateTime mdtDateTime;
    public DateTime DateTime
    {
      get { return mdtDateTime; }
      set { mdtDateTime = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdLfnorm;
    public double Lfnorm
    {
      get { return mdLfnorm; }
      set { mdLfnorm = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdHfnorm;
    public double Hfnorm
    {
      get { return mdHfnorm; }
      set { mdHfnorm = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdLf;
    public double Lf
    {
      get { return mdLf; }
      set { mdLf = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdHf;
    public double Hf
    {
      get { return mdHf; }
      set { mdHf = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdLfDivideHf;
    /// <summary>
    /// This value is not kept in step with Lf and Hf; setting either of them leaves it as it was.
    /// </summary>
    public double LfDivideHf
    {
      get { return mdLfDivideHf; }
      set { mdLfDivideHf = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdVlf;
    public double Vlf
    {
      get { return mdVlf; }
      set { mdVlf = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdTp;
    public double Tp
    {
      get { return mdTp; }
      set { mdTp = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdSdnn;
    public double Sdnn
    {
      get { return mdSdnn; }
      set { mdSdnn = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdRmssd;
    public double Rmssd
    {
      get { return mdRmssd; }
      set { mdRmssd = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdPnn50;
    public double Pnn50
    {
      get { return mdPnn50; }
      set { mdPnn50 = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdSd1;
    public double Sd1
    {
      get { return mdSd1; }
      set { mdSd1 = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdSd2;
    public double Sd2
    {
      get { return mdSd2; }
      set { mdSd2 = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    double mdMeanHr;
    /// <summary>
    /// This value also gates the others: the wave analyser treats every value of a snapshot whose
    /// MeanHr lies outside 30 to 200 as missing.
    /// </summary>
    public double MeanHr
    {
      get { return mdMeanHr; }
      set { mdMeanHr = value; }
    }
  }
}
