/*
 * Builds one bracelet session into a BraceletReport and writes it through the base class's
 * SaveAsync against BraceletReportDbContext. Start must run first: it calls the base Start,
 * records user, bracelet, device type and the absolute start time, and keeps that time in
 * _startTime. Each Update appends one sample to dozens of comma-separated string series on the
 * report, writing placeholder values when the device sent no new data. Update and Save both set
 * endTime to the start time plus an elapsed offset. Both catch every exception and publish it on
 * the EventBus instead of throwing.
 */
using SolsaTor.Core.Report;
using SolsaTor.HC.CYRALIN.Common.DAL;
using SelreLix.Core.Events;
using SelreLix.MindBody.MindReading.Model;
using System;
using System.Threading.Tasks;
using SelreLix.MindBody.MindReading.Enums;
using BRARENEX.Standard.HrvModulePlugin.Models;
using SolsaTor.Core.Report.Enums;
using SolsaTor.Core.DAL;

namespace SolsaTor.HC.CYRALIN.Common.Report
{
  /// <summary>
  /// 读心仪报告保存器
  /// </summary>
  public class BraceletReportSaver : ReportSaverBase<BraceletReport>
  {
    /// <summary>
    /// Storage target the base class uses when SaveAsync writes the report.
    /// </summary>
    protected override IAsyncDbContext _dbContext => BraceletReportDbContext.Instance;

    /// <summary>
    /// Absolute session start. Update and Save add their elapsed TimeSpan to it to get endTime, so
    /// it stays default(DateTime) until Start runs.
    /// </summary>
    private DateTime _startTime;
    /// <summary>
    /// 开始
    /// </summary>
    /// <param name="uuid">易身体Uuid</param>
    /// <param name="braceletId">手环Id</param>
    /// <param name="startTime">开始时间</param>
    /// <param name="sleepReportDeviceType">设备类型</param>
    public void Start(string uuid, string braceletId, DateTime startTime, ReportDeviceType sleepReportDeviceType)
    {
      // The parameterless base Start runs before any report field is written here.
      Start();
      Report.userUuid = uuid;
      Report.braceletId = braceletId;
      Report.startTime = startTime;
      Report.equipmentType = sleepReportDeviceType;
      _startTime = startTime;
    }


    /// <summary>
    /// 更新心率和脑波数据
    /// </summary>
    /// <param name="currentTime">当前的时间</param>
    /// <param name="receiveNewData">针对脑波数据反馈是否是无效的状态。
    /// 即脑波设备未接触人体时，设备反馈的0数据。不是算法反馈的已为该情况写死的-1</param>
    /// <param name="heartRateTenAvg"></param>
    /// <param name="lfn"></param>
    /// <param name="lfnAvg"></param>
    /// <param name="oxygen"></param>
    /// <param name="mindReadingModel"></param>
    /// <param name="waveResult"></param>
    public void Update(TimeSpan currentTime, bool receiveNewData, double heartRateTenAvg, double lfn, double lfnAvg, int oxygen, MindReadingModel mindReadingModel, WaveResult waveResult)
    {
      try
      {
        // adultEpilepsyCollection decides the separator for every series, so each Update must
        // append exactly one value to each series to keep them the same length. First call: ""
        // becomes "5"; second call: ",3" is appended, giving "5,3".
        string charSpilte = string.Empty;
        if (!string.IsNullOrEmpty(Report.adultEpilepsyCollection))
          charSpilte = ",";
        // No new data: each series gets a placeholder. Heart rate, blood oxygen, the lfn series
        // and the mind-reading level flags get -1; wave-result series get -99, a value the other
        // branch never writes, since it uses -2 for a missing wave value.
        if (!receiveNewData)
        {
          Report.adultEpilepsyCollection += $"{charSpilte}{-99}";
          Report.anginaCollection += $"{charSpilte}{-99}";
          Report.anxietyTraitCollection += $"{charSpilte}{-99}";
          Report.bloodOxygenCollection += $"{charSpilte}{-1}";
          Report.boredomCollection += $"{charSpilte}{-99}";
          Report.childrenEpilepsyCollection += $"{charSpilte}{-99}";
          Report.chronicPainCollection += $"{charSpilte}{-99}";
          Report.coronaryAtherosclerosisCollection += $"{charSpilte}{-99}";
          Report.coronaryDiseaseCollection += $"{charSpilte}{-99}";
          Report.diabetesType1Collection += $"{charSpilte}{-99}";
          Report.diabetesType2Collection += $"{charSpilte}{-99}";
          Report.erectileDysfunctionCollection += $"{charSpilte}{-99}";
          Report.essentialHypertensionCollection += $"{charSpilte}{-99}";
          Report.feverCollection += $"{charSpilte}{-99}";
          Report.flowCollection += $"{charSpilte}{-99}";
          Report.heartFailureCollection += $"{charSpilte}{-99}";
          Report.heartRateCollection += $"{charSpilte}{-1}";
          Report.highAnxietyCollection += $"{charSpilte}{-99}";
          Report.highCognitiveStressCollection += $"{charSpilte}{-99}";
          Report.highDepressionCollection += $"{charSpilte}{-99}";
          Report.highEmotionalStressCollection += $"{charSpilte}{-99}";
          Report.highHeroinAddictionCollection += $"{charSpilte}{-99}";
          Report.highJijiLevelCollection += $"{charSpilte}{-1}";
          Report.highJinZhangLevelCollection += $"{charSpilte}{-1}";
          Report.highShiYingLevelCollection += $"{charSpilte}{-1}";
          Report.highZuKangLevelCollection += $"{charSpilte}{-1}";
          Report.lowAnxietyCollection += $"{charSpilte}{-99}";
          Report.lowCognitiveStressCollection += $"{charSpilte}{-99}";
          Report.lowDepressionCollection += $"{charSpilte}{-99}";
          Report.lowEmotionalStressCollection += $"{charSpilte}{-99}";
          Report.lowHeroinAddictionCollection += $"{charSpilte}{-99}";
          Report.lowShiYingLevelCollection += $"{charSpilte}{-1}";
          Report.mentalFatigueCollection += $"{charSpilte}{-99}";
          Report.midAnxietyCollection += $"{charSpilte}{-99}";
          Report.midDepressionCollection += $"{charSpilte}{-99}";
          Report.midJinZhangLevelCollection += $"{charSpilte}{-1}";
          Report.midShiYingLevelCollection += $"{charSpilte}{-1}";
          Report.midZuKangLevelCollection += $"{charSpilte}{-1}";
          Report.neuroticismCollection += $"{charSpilte}{-99}";
          Report.nocturnalHypoglycemiaCollection += $"{charSpilte}{-99}";
          Report.onLineGameAddictionCollection += $"{charSpilte}{-99}";
          Report.ruminationCollection += $"{charSpilte}{-99}";
          Report.stimPainCollection += $"{charSpilte}{-99}";
          Report.strokeCollection += $"{charSpilte}{-99}";
          Report.suddenCardiacDeathCollection += $"{charSpilte}{-99}";
          Report.typeACollection += $"{charSpilte}{-99}";
          Report.typeDCollection += $"{charSpilte}{-99}";
          Report.visualFatigueCollection += $"{charSpilte}{-99}";
          Report.worryCollection += $"{charSpilte}{-99}";
          Report.worryTraitCollection += $"{charSpilte}{-99}";
          Report.lfnCollection += $"{charSpilte}{-1}";
          Report.lfnAvgCollection += $"{charSpilte}{-1}";
          Report.highCrossOutCollection += $"{charSpilte}{-99}";
          Report.lowCrossOutCollection += $"{charSpilte}{-99}";


        }
        else
        {
          // Fresh sample: plain wave items pass through ConvertValue, which writes -2 for a null
          // and otherwise the raw sbyte value.
          Report.adultEpilepsyCollection += $"{charSpilte}{ConvertValue(waveResult.AdultEpilepsy)}";
          Report.anginaCollection += $"{charSpilte}{ConvertValue(waveResult.Angina)}";
          Report.anxietyTraitCollection += $"{charSpilte}{ConvertValue(waveResult.AnxietyTrait)}";
          Report.bloodOxygenCollection += $"{charSpilte}{oxygen}";
          Report.boredomCollection += $"{charSpilte}{ConvertValue(waveResult.Boredom)}";
          Report.childrenEpilepsyCollection += $"{charSpilte}{ConvertValue(waveResult.ChildrenEpilepsy)}";
          Report.chronicPainCollection += $"{charSpilte}{ConvertValue(waveResult.ChronicPain)}";
          Report.coronaryAtherosclerosisCollection += $"{charSpilte}{ConvertValue(waveResult.CoronaryAtherosclerosis)}";
          Report.coronaryDiseaseCollection += $"{charSpilte}{ConvertValue(waveResult.CoronaryDisease)}";
          Report.diabetesType1Collection += $"{charSpilte}{ConvertValue(waveResult.DiabetesType1)}";
          Report.diabetesType2Collection += $"{charSpilte}{ConvertValue(waveResult.DiabetesType2)}";
          Report.erectileDysfunctionCollection += $"{charSpilte}{ConvertValue(waveResult.ErectileDysfunction)}";
          Report.essentialHypertensionCollection += $"{charSpilte}{ConvertValue(waveResult.EssentialHypertension)}";
          Report.feverCollection += $"{charSpilte}{ConvertValue(waveResult.Fever)}";
          Report.flowCollection += $"{charSpilte}{ConvertValue(waveResult.Flow)}";
          Report.heartFailureCollection += $"{charSpilte}{ConvertValue(waveResult.HeartFailure)}";
          // The int cast truncates toward zero, so a ten-sample average of 72.9 is stored as 72;
          // lfn and lfnAvg below are truncated the same way.
          Report.heartRateCollection += $"{charSpilte}{(int)heartRateTenAvg}";
          // Graded wave items are split into one-hot series, matching 3 for high, 2 for mid and 1
          // for low. Anxiety 3 writes 1 to high and -1 to mid and low, and a null Anxiety writes
          // -2 to all three. CognitiveStress, EmotionalStress and HeroinAddiction have only high
          // and low series.
          Report.highAnxietyCollection += $"{charSpilte}{ConvertValue(waveResult.Anxiety, 3)}";
          Report.highCognitiveStressCollection += $"{charSpilte}{ConvertValue(waveResult.CognitiveStress, 3)}";
          Report.highDepressionCollection += $"{charSpilte}{ConvertValue(waveResult.Depression, 3)}";
          Report.highEmotionalStressCollection += $"{charSpilte}{ConvertValue(waveResult.EmotionalStress, 3)}";
          Report.highHeroinAddictionCollection += $"{charSpilte}{ConvertValue(waveResult.HeroinAddiction, 3)}";
          // Mind-reading levels are split the same way by ConvertMindReadingLevelToInt. They are
          // non-nullable enum values, so these series hold only 1 or -1. A null mindReadingModel
          // or waveResult in this branch throws, the catch below publishes it, and series already
          // appended keep their new value.
          Report.highJijiLevelCollection += $"{charSpilte}{ConvertMindReadingLevelToInt(mindReadingModel.JijiLevel,MindReadingLevel.High)}";
          Report.highJinZhangLevelCollection += $"{charSpilte}{ConvertMindReadingLevelToInt(mindReadingModel.JinZhangLevel, MindReadingLevel.High)}";
          Report.highShiYingLevelCollection += $"{charSpilte}{ConvertMindReadingLevelToInt(mindReadingModel.ShiYingLevel, MindReadingLevel.High)}";
          Report.highZuKangLevelCollection += $"{charSpilte}{ConvertMindReadingLevelToInt(mindReadingModel.ZuKangLevel, MindReadingLevel.High)}";
          Report.lowAnxietyCollection += $"{charSpilte}{ConvertValue(waveResult.Anxiety, 1)}";
          Report.lowCognitiveStressCollection += $"{charSpilte}{ConvertValue(waveResult.CognitiveStress, 1)}";
          Report.lowDepressionCollection += $"{charSpilte}{ConvertValue(waveResult.Depression, 1)}";
          Report.lowEmotionalStressCollection += $"{charSpilte}{ConvertValue(waveResult.EmotionalStress, 1)}";
          Report.lowHeroinAddictionCollection += $"{charSpilte}{ConvertValue(waveResult.HeroinAddiction, 1)}";
          Report.lowShiYingLevelCollection += $"{charSpilte}{ConvertMindReadingLevelToInt(mindReadingModel.ShiYingLevel, MindReadingLevel.Low)}";
          Report.mentalFatigueCollection += $"{charSpilte}{ConvertValue(waveResult.MentalFatigue)}";
          Report.midAnxietyCollection += $"{charSpilte}{ConvertValue(waveResult.Anxiety, 2)}";
          Report.midDepressionCollection += $"{charSpilte}{ConvertValue(waveResult.Depression, 2)}";
          Report.midJinZhangLevelCollection += $"{charSpilte}{ConvertMindReadingLevelToInt(mindReadingModel.JinZhangLevel, MindReadingLevel.Mid)}";
          Report.midShiYingLevelCollection += $"{charSpilte}{ConvertMindReadingLevelToInt(mindReadingModel.ShiYingLevel, MindReadingLevel.Mid)}";
          Report.midZuKangLevelCollection += $"{charSpilte}{ConvertMindReadingLevelToInt(mindReadingModel.ZuKangLevel, MindReadingLevel.Mid)}";
          Report.neuroticismCollection += $"{charSpilte}{ConvertValue(waveResult.Neuroticism)}";
          Report.nocturnalHypoglycemiaCollection += $"{charSpilte}{ConvertValue(waveResult.NocturnalHypoglycemia)}";
          Report.onLineGameAddictionCollection += $"{charSpilte}{ConvertValue(waveResult.OnlineGameAddiction)}";
          Report.ruminationCollection += $"{charSpilte}{ConvertValue(waveResult.Rumination)}";
          Report.stimPainCollection += $"{charSpilte}{ConvertValue(waveResult.StimPain)}";
          Report.strokeCollection += $"{charSpilte}{ConvertValue(waveResult.Stroke)}";
          Report.suddenCardiacDeathCollection += $"{charSpilte}{ConvertValue(waveResult.SuddenCardiacDeath)}";
          Report.typeACollection += $"{charSpilte}{ConvertValue(waveResult.TypeA)}";
          Report.typeDCollection += $"{charSpilte}{ConvertValue(waveResult.TypeD)}";
          Report.visualFatigueCollection += $"{charSpilte}{ConvertValue(waveResult.VisualFatigue)}";
          Report.worryCollection += $"{charSpilte}{ConvertValue(waveResult.Worry)}";
          Report.worryTraitCollection += $"{charSpilte}{ConvertValue(waveResult.WorryTrait)}";
          Report.lfnCollection += $"{charSpilte}{(int)lfn}";
          Report.lfnAvgCollection += $"{charSpilte}{(int)lfnAvg}";
          // CrossOut uses 2 for its high series and 1 for its low series, with no mid series.
          Report.highCrossOutCollection += $"{charSpilte}{ConvertValue(waveResult.CrossOut, 2)}";
          Report.lowCrossOutCollection += $"{charSpilte}{ConvertValue(waveResult.CrossOut, 1)}";
        }



        // endTime is derived, not measured: a start of 10:00 plus a currentTime of 00:05:30 gives
        // 10:05:30. It is set only if every append above succeeded.
        Report.endTime = _startTime.Add(currentTime);
      }
      catch (Exception ex)
      {
        // The error is published instead of rethrown, so Update never throws to its caller.
        EventBus.Instance.Publish(new ExceptionEvent(ex, "更新读心仪数据出错。 message: " + ex.Message, nameof(Update)));
      }
    }

    /// <summary>
    /// 转换为值
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private int ConvertValue(sbyte? value)
    {
      // A missing value maps to -2; the HasValue test repeats the null test.
      return (value == null || !value.HasValue) ? -2 : value.Value;
    }

    /// <summary>
    /// 转换为值
    /// </summary>
    /// <param name="value"></param>
    /// <param name="aim"></param>
    /// <returns></returns>
    private int ConvertValue(sbyte? value, sbyte aim)
    {
      // A null gives -2, a match with aim gives 1 and any other value gives -1; for example, value
      // 2 with aim 3 gives -1.
      return (value == null || !value.HasValue) ? -2 : value.Value == aim ? 1 : -1;
    }

    /// <summary>
    /// Returns 1 when level equals aimLevel and -1 otherwise, with no missing-value case.
    /// </summary>
    private int ConvertMindReadingLevelToInt(MindReadingLevel level, MindReadingLevel aimLevel)
    {
      return level == aimLevel ? 1 : -1;
    }

    public async Task Save(TimeSpan position, bool isLastTime = false)
    {
      try
      {
        // endTime is set from the elapsed position before writing, so each save records how far
        // the session has run.
        Report.endTime = _startTime.Add(position);
        // If the base SaveAsync fails, the error is published on the EventBus and the returned
        // task still completes normally.
        await SaveAsync();
      }
      catch (Exception ex)
      {
        EventBus.Instance.Publish(new ExceptionEvent(ex, "保存读心仪报告失败。" + ex.Message, nameof(Save)));
      }
    }
  }
}
