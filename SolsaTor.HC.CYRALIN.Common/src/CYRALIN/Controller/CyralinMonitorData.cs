/*
 * Plain data shapes for the bracelet monitoring calls. CyralinMonitorData holds the state and
 * level readings that DXYAPI.SubmitMonitorData copies field by field into form parameters.
 * SubmitMonitorDataResp and GetBraceletEmotionResp are the typed results requested from
 * RestAPIHelper for the submit and emotion calls.
 */
namespace SolsaTor.CYRALIN.Controller
{
  /// <summary>
  /// SubmitMonitorData posts each property as its own form field, so a new property reaches the
  /// server only once a matching AddParameter line names it there.
  /// </summary>
  public class CyralinMonitorData
  {
    public string ShiYingState { get; set; }

    public int ShiYingLevel { get; set; }

    public string JiJiState { get; set; }

    public string JiJiLevel { get; set; }

    public string ZuKangState { get; set; }

    public int ZuKangLevel { get; set; }

    public string JinZhangState { get; set; }

    public int JinZhangLevel { get; set; }

    public string Energy_Energy_State { get; set; }

    public int Energy_Energy_State_Level { get; set; }

    public string Rate_Of_Change_2 { get; set; }

    public int Rate_Of_Change_2_Level { get; set; }

    public double HeartRate { get; set; }

    public int FatigueState2Num { get; set; }

    public double FatigueState2Minutes { get; set; }

    public int SleepinessNum { get; set; }

    public double SleepinessMinutes { get; set; }

    public string Energy_State { get; set; }

    public int EnergyLevel { get; set; }

    public string BM_State { get; set; }

    public int BMLevel { get; set; }

    public string Visual_Fatigue_Feel_State { get; set; }

    public string Mental_Fatigue_Feel_State { get; set; }

    public string Fatigue_State_2 { get; set; }

    public string Fatigue_Change_State { get; set; }

    public string Sleepiness_State { get; set; }

    public int VisualFatigueNum { get; set; }

    public double VisualFatigueMinutes { get; set; }

    public int MentalFatigueNum { get; set; }

    public double MentalFatigueMinutes { get; set; }

    public string Rate_Of_Change { get; set; }

    public int ChangeLevel { get; set; }

    public string VisualFatigueState { get; set; }

    /// <summary>
    /// VisualFatigueLevel and MentalFatigueLevel are the only nullable levels, so a consumer must
    /// handle them being null.
    /// </summary>
    public int? VisualFatigueLevel { get; set; }

    public string MentalFatigueState { get; set; }

    public int? MentalFatigueLevel { get; set; }

    public string FatigueState { get; set; }

    public int FatigueLevel { get; set; }
  }

  /// <summary>
  /// Typed result of SubmitMonitorData; duration is the only field this shape maps.
  /// </summary>
  public class SubmitMonitorDataResp
  {
    public int duration { get; set; }
  }

  /// <summary>
  /// Typed result of GetBraceletEmotion; list is held as one string and is not split or parsed
  /// here.
  /// </summary>
  public class GetBraceletEmotionResp
  {
    public int type { get; set; }
    public string list { get; set; }
  }
}
