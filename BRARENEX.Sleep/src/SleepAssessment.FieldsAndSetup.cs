/*
 * Holds the state of the sleep assessment and its three entry points: the constructor fixes the
 * monitoring mode and seeds the bed and hand stage histories, Start launches one worker thread
 * chosen by that mode, and AddData appends each incoming batch to per-channel buffers. Hand modes
 * 0 and 1 accept one sample per call, and bed modes 2 and 3 accept exactly fifty readings per
 * call. On a restart, the constructor rebuilds the stage history from stored stages, fills the gap
 * in 10-second steps with -1, and advances the model clock in the same 10-second unit.
 */
using EvveVo.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BRARENEX.Sleep
{
    /// <summary>
    /// 睡眠类状态评估类
    /// </summary>
    public partial class SleepAssessment : SleepParameter
    {
        #region 宏定义
        #region 睡眠类状态评估共同

        /// <summary>
        /// 睡眠线程
        /// </summary>
        private Thread threadSleep;

        /// <summary>
        /// 监测模式
        /// 0：带手环
        /// 1：手环清醒
        /// 2：床垫
        /// 3：未知(未确定手环还是床垫)
        /// </summary>
        private int _Mode = 0;

        /// <summary>
        /// 是否正在计算
        /// </summary>
        private bool isRunning = false;

        /// <summary>
        /// 睡眠阶段
        /// 1-深睡;0-浅睡;-1-清醒;-2-无状态-user;4-清醒;6-硬件脱落;7-神经错乱;8-放弃算法;9-体动
        /// </summary>
        private List<int> _Bed_Sleep_Stages = new List<int>();

        /// <summary>
        /// 值域最大值
        /// </summary>
        private double _Max;

        /// <summary>
        /// 值域最小值
        /// </summary>
        private double _Min;

        /// <summary>
        /// 最大值索引
        /// </summary>
        private int _Max_t;

        /// <summary>
        /// 最小值索引
        /// </summary>
        private int _Min_t;

        #endregion

        #region 床垫检测
        /// <summary>
        /// 热点区域心率数据
        /// </summary>
        private List<double> _Bed_lst_hr_all = new List<double>();

        /// <summary>
        /// 热点区域呼吸
        /// </summary>
        private List<double> _Bed_lst_br_all = new List<double>();

        /// <summary>
        /// 热点区域体动
        /// </summary>
        private List<double> _Bed_lst_bm_all = new List<double>();

        /// <summary>
        /// 热点区域震动
        /// </summary>
        private List<double> _Bed_lst_bs_all = new List<double>();

        /// <summary>
        /// 床垫数据缓存
        /// </summary>
        private List<double> _Bed_lst_hr_temp = new List<double>();
        /// <summary>
        /// Breathing, body movement and shake buffers matching _Bed_lst_hr_temp; each accepted bed
        /// batch appends 50 values to every one of the four, so they grow in step.
        /// </summary>
        private List<double> _Bed_lst_br_temp = new List<double>();
        private List<double> _Bed_lst_bm_temp = new List<double>();
        private List<double> _Bed_lst_bs_temp = new List<double>();
        /// <summary>
        /// Per-channel counterparts of the _temp buffers; AddData does not write these, so they
        /// start empty and change elsewhere.
        /// </summary>
        private List<double> _Bed_lst_hr = new List<double>();
        private List<double> _Bed_lst_br = new List<double>();
        private List<double> _Bed_lst_bm = new List<double>();
        private List<double> _Bed_lst_bs = new List<double>();

        /// <summary>
        /// 床垫基线
        /// </summary>
        private double _base_bed_hr = 0;
        /// <summary>
        /// Baselines for breathing, movement and shake, all starting at zero like _base_bed_hr.
        /// </summary>
        private double _base_bed_br = 0;
        private double _base_bed_bm = 0;
        private double _base_bed_bs = 0;

        #endregion

        #region 心活环检测
        /// <summary>
        /// 心活环睡眠阶段
        /// 1-深睡;0-浅睡;-1-清醒;-2-无状态-user;4-清醒;6-硬件脱落;7-神经错乱;8-放弃算法;9-体动
        /// </summary>
        private List<int> _Hand_Sleep_Stages = new List<int>();

        /// <summary>
        /// 20秒数据缓存
        /// </summary>
        private List<double> _Hand_lstDataTemp = new List<double>();

        /// <summary>
        /// 20秒数据
        /// </summary>
        private List<double> _Hand_lstData = new List<double>();

        /// <summary>
        /// 心活环所有数据
        /// </summary>
        private List<double> _Hand_LstDataAll = new List<double>();

        #region 心活环相关单参

        /// <summary>
        /// 血氧缓存数据
        /// </summary>
        private List<double> _Hand_lst_sao2_Temp = new List<double>();

        /// <summary>
        /// 呼吸波缓存数据
        /// </summary>
        private List<double> _Hand_lst_bm_new_Temp = new List<double>();

        /// <summary>
        /// 心率缓存数据
        /// </summary>
        private List<double> _Hand_lst_hr_Temp = new List<double>();

        /// <summary>
        /// Per-sample nullable scores from HandData; each accepted hand sample appends exactly one
        /// entry to each list, and a null score is kept as a null entry, so index positions stay
        /// aligned across these lists.
        /// </summary>
        private List<sbyte?> _Hand_lst_depression_Temp = new List<sbyte?>();
        private List<sbyte?> _Hand_lst_visualFatigue_Temp = new List<sbyte?>();
        private List<sbyte?> _Hand_lst_mentalFatigue_Temp = new List<sbyte?>();

        /// <summary>
        /// 适应度缓存数据
        /// </summary>
        private List<double> _Hand_lst_shiying_Temp = new List<double>();

        /// <summary>
        /// 疾劳缓存数据
        /// </summary>
        private List<double> _Hand_lst_jiji_Temp = new List<double>();

        /// <summary>
        /// 足康缓存数据
        /// </summary>
        private List<double> _Hand_lst_zukang_Temp = new List<double>();

        /// <summary>
        /// 紧张缓存数据
        /// </summary>
        private List<double> _Hand_lst_jinzhang_Temp = new List<double>();

        /// <summary>
        /// Further nullable per-sample levels, filled one entry per accepted hand sample in the
        /// same order as the depression and fatigue lists above.
        /// </summary>
        private List<sbyte?> _Hand_lst_JijiLevel_Temp = new List<sbyte?>();
        private List<sbyte?> _Hand_lst_CognitiveStress_Temp = new List<sbyte?>();
        private List<sbyte?> _Hand_lst_ZuKangLevel_Temp = new List<sbyte?>();
        private List<sbyte?> _Hand_lst_Anxiety_Temp = new List<sbyte?>();
        private List<sbyte?> _Hand_lst_JinZhangLevel_Temp = new List<sbyte?>();

        /// <summary>
        /// 血氧
        /// </summary>
        private List<double> _Hand_lst_sao2 = new List<double>();

        /// <summary>
        /// 呼吸波
        /// </summary>
        private List<double> _Hand_lst_bm_new = new List<double>();

        /// <summary>
        /// 心率
        /// </summary>
        private List<double> _Hand_lst_hr = new List<double>();

        /// <summary>
        /// Counterparts of the nullable _Temp lists; AddData does not write them.
        /// </summary>
        private List<sbyte?> _Hand_lst_depression = new List<sbyte?>();
        private List<sbyte?> _Hand_lst_visualFatigue = new List<sbyte?>();
        private List<sbyte?> _Hand_lst_mentalFatigue = new List<sbyte?>();

        /// <summary>
        /// 适应度
        /// </summary>
        private List<double> _Hand_lst_shiying = new List<double>();

        /// <summary>
        /// 疾劳
        /// </summary>
        private List<double> _Hand_lst_jiji = new List<double>();

        /// <summary>
        /// 足康
        /// </summary>
        private List<double> _Hand_lst_zukang = new List<double>();

        /// <summary>
        /// 紧张
        /// </summary>
        private List<double> _Hand_lst_jinzhang = new List<double>();

        /// <summary>
        /// 平均心率
        /// </summary>
        private List<double> _Hand_lst_hr_average = new List<double>();


        #endregion

        #region 入睡时间

        /// <summary>
        /// 窗口长度
        /// </summary>
        private int _Windows_Drowsiness_Num = 6;

        /// <summary>
        /// 困倦特征值
        /// </summary>
        private List<int> _lst_Drowsiness = new List<int>();

        #endregion

        #region 体动
        /// <summary>
        /// 当前体动状态
        /// </summary>
        private List<int> _Body_Movement = new List<int>();

        /// <summary>
        /// 呼吸波
        /// </summary>
        private List<double> _lst_Hand_BM_New = new List<double>();

        /// <summary>
        /// 10秒体动状态
        /// </summary>
        private List<int> _Body_Movement_10M = new List<int>();

        #endregion

        #region 睡眠分期特征值提取

        private List<double> _Amplitude_Sign = new List<double>();

        /// <summary>
        /// A的10秒变化率
        /// </summary>
        private List<double> _Change_Rate_1 = new List<double>();

        /// <summary>
        /// B的10秒变化率
        /// </summary>
        private List<double> _Change_Rate_2 = new List<double>();
        /// <summary>
        /// 绝对值（前面减去后面求绝对值）
        /// </summary>
        private List<double> seriesA = new List<double>();
        private List<double> seriesB = new List<double>();

        /// <summary>
        /// 截取最近的3分钟
        /// </summary>
        private List<double> _A_Temp = new List<double>();
        /// <summary>
        /// Second series paired with _A_Temp under the same recent three-minute description.
        /// </summary>
        private List<double> _B_Temp = new List<double>();

        /// <summary>
        /// 上述3分钟的均值
        /// </summary>
        private List<double> _A_Mean = new List<double>();
        /// <summary>
        /// Mean paired with _A_Mean, taken over _B_Temp.
        /// </summary>
        private List<double> _B_Mean = new List<double>();

        /// <summary>
        /// 高低波变化
        /// </summary>
        private List<int> _Low_High_Wave = new List<int>();

        /// <summary>
        /// 高波
        /// </summary>
        private List<int> _High_Wave = new List<int>();

        /// <summary>
        /// 低波
        /// </summary>
        private List<int> _Low_Wave = new List<int>();

        private List<int> _Low_High_Wave_Temp = new List<int>();
        private List<int> _High_A = new List<int>();
        private List<int> _Low_A = new List<int>();
        private List<double> _High_Mean = new List<double>();
        private List<double> _Low_Mean = new List<double>();

        #endregion

        #region 起床时间

        /// <summary>
        /// 清醒
        /// </summary>
        private List<int> _Awaken = new List<int>();

        /// <summary>
        /// 失神
        /// </summary>
        private List<int> _Be_Lost = new List<int>();

        /// <summary>
        /// 一分类列表，包括清醒状态，失神
        /// </summary>
        private List<int> _Energy = new List<int>();

        /// <summary>
        /// 二分类列表，设置该列表主要是为了提取不稳定区域。无需赋值
        /// </summary>
        private List<double> _Energy_Percentage = new List<double>();

        /// <summary>
        /// 窗口长度
        /// </summary>
        private int _Awaken_Be_Lost_Num = 3;

        /// <summary>
        /// 标志位
        /// 因非清醒等情况需要重新计算起床时间
        /// </summary>
        private bool _Is_True = false;

        #endregion

        #region 体动纠正

        /// <summary>
        /// 睡眠特征，10秒
        /// </summary>
        private List<double> _lst_Sleep_Data = new List<double>();

        /// <summary>
        /// 快波3状态列表，1-深睡，0-浅睡，-1-清醒，不可动
        /// </summary>
        private List<int> _Sleep_3 = new List<int>();

        /// <summary>
        /// 快波2状态列表，45-深睡，35-浅睡，-1-清醒
        /// </summary>
        private List<int> _Sleep_2 = new List<int>();

        /// <summary>
        /// 快波1状态列表，0-深睡，60-浅睡，100-清醒
        /// </summary>
        private List<int> _Sleep_1 = new List<int>();

        /// <summary>
        /// 睡眠状态阶梯列表
        /// </summary>
        private List<int> _Sleep_Amplitude = new List<int>();

        /// <summary>
        /// Stage bands on the same scale as the fast-wave lists: deep 0–45, shallow 35–65, awake
        /// 60–100. Adjacent bands share 35–45 and 60–65, so a value in those spans lies inside two
        /// bands at once.
        /// </summary>
        private int _Sleep_Deep_1 = 0, _Sleep_Deep_2 = 45, _Sleep_Shallow_1 = 35, _Sleep_Shallow_2 = 65, _Sleep_Sober_Awaken_1 = 60, _Sleep_Sober_Awaken_2 = 100;

        #endregion

        #region 体动分级

        /// <summary>
        /// 总直流量
        /// </summary>
        private double bodyMovementLevel1 = 0;

        /// <summary>
        /// 偏差量
        /// </summary>
        private double bodyMovementLevel2 = 0;

        /// <summary>
        /// 载入数据
        /// </summary>
        private double bodyMovementLevel3 = 0;

        /// <summary>
        /// 基线
        /// </summary>
        private double bodyMovementLevel4 = 0;

        /// <summary>
        /// 体动等级
        /// </summary>
        private double bodyMovementLevel5 = 0;

        #endregion

        /// <summary>
        /// 返回对象
        /// </summary>
        private SleepParameter _return = new SleepParameter();

        /// <summary>
        /// 当前睡眠阶段
        /// </summary>
        private int _Now_Sleep_Bed_Stages = 4;
        /// <summary>
        /// Starts at 4, the same value as _Now_Sleep_Bed_Stages, which the stage legend lists as
        /// awake.
        /// </summary>
        private int _Now_Sleep_Bed_Stages_Interrupt = 4;

        //  <summary>
        //  深睡标志位
        //  </summary>
        private bool _is_N3 = false;

        /// <summary>
        /// 心率
        /// </summary>
        private int _Now_Sleep_Bed_Stages_hr = 0;

        /// <summary>
        /// 呼吸
        /// </summary>
        private int _Now_Sleep_Bed_Stages_br = 0;

        private int currentIndex = 0;

        private int innerIndex = 0;

        ///// <summary>
        ///// 先赋值当前的Low_High_Wave_Temp给一个变量；再现将Low_High_Wave_Temp赋值为Low_High_Wave的最后一个元素；最后判断这两个是否相等
        ///// 相等则为0，不相等为1
        ///// 因赋值引起格式的错误
        ///// </summary>
        private int int_Low_High_Wave_Temp = 0;

        /// <summary>
        /// 体动分期体动单参存放列表
        /// </summary>
        private List<int> _lst_Body_Movement_Temp = new List<int>();

        /// <summary>
        /// 模拟时间
        /// </summary>
        private int _Model_Time = 0;

        /// <summary>
        /// 是否深睡过
        /// </summary>
        private bool is_Deep_Sleep = false;

        #region 翻身统计

        /// <summary>
        /// 床垫-翻身-单参
        /// </summary>
        private List<double> _Bed_lst_Turn_Over_Bs = new List<double>();

        /// <summary>
        /// 是否开始翻身计算
        /// </summary>
        private bool is_Start_Turn_Over = false;

        /// <summary>
        /// 床垫-翻身-受试者
        /// </summary>
        private List<Bed_Turn_Over> _Bed_Turn_Overs = new List<Bed_Turn_Over>();

        /// <summary>
        /// 该次翻身的总数据
        /// </summary>
        private long lngAllNum_Bs = 0;

        #endregion

        #region 体动统计

        /// <summary>
        /// 床垫-体动-单参
        /// </summary>
        private List<double> _Bed_lst_Body_Movement_Bm = new List<double>();

        /// <summary>
        /// 是否开始体动计算
        /// </summary>
        private bool is_Start_Body_Movement = false;

        /// <summary>
        /// 是否为当前体动状态的第二次记录
        /// </summary>
        private bool is_Body_Movement_Second = false;
        /// <summary>
        /// 床垫-体动-受试者
        /// </summary>
        private List<Bed_Body_Movement> _Bed_Body_Movement = new List<Bed_Body_Movement>();

        /// <summary>
        /// 该次体动的总数据
        /// </summary>
        private long lngAllNum_Bm = 0;
        /// <summary>
        /// 体动最低指标
        /// </summary>
        private double dou_Body_Movement_Bottom_1 = 0;
        /// <summary>
        /// Second lower movement limit paired with dou_Body_Movement_Bottom_1; both stay zero until
        /// assigned.
        /// </summary>
        private double dou_Body_Movement_Bottom_2 = 0;
        /// <summary>
        /// 体动最高指标
        /// </summary>
        private double dou_Body_Movement_Top = 0;

        #endregion

        #region 咳嗽

        /// <summary>
        /// 床垫-单参：咳嗽
        /// </summary>
        private List<double> _Bed_lst_Cough_Bs = new List<double>();

        /// <summary>
        /// 是否开始咳嗽计算
        /// </summary>
        private bool is_Start_Cough = false;

        /// <summary>
        /// 床垫-咳嗽-受试者
        /// </summary>
        private List<Bed_Cough> _Bed_Cough = new List<Bed_Cough>();

        /// <summary>
        /// 该次咳嗽的总数据
        /// </summary>
        private long lngAllNum_Cough = 0;

        #endregion

        #region 心动过速  lngAllNum_Sinus_Tachycardia  lngAllNum_Sinus_Bradycardia


        private bool is_Sinus_Tachycardia = false;

        /// <summary>
        /// 该次窦速的总数据
        /// </summary>
        private long lngAllNum_Sinus_Tachycardia = 0;

        /// <summary>
        /// 床垫-单参：心率    心动过速
        /// </summary>
        private List<double> _Bed_lst_Sinus_Tachycardia_hr = new List<double>();

        /// <summary>
        /// 床垫-心动过速-受试者
        /// </summary>
        private List<Bed_Sinus_Tachycardia> _Bed_Sinus_Tachycardia = new List<Bed_Sinus_Tachycardia>();

        /// <summary>
        /// 所有心动过速的统计数据
        /// </summary>
        private Bed_Sinus_Tachycardia_All _bed_Sinus_Tachycardia_All = new Bed_Sinus_Tachycardia_All();

        #endregion
        #region 心动过缓

        private bool is_Sinus_Bradycardia = false;

        /// <summary>
        /// 该次窦缓的总数据
        /// </summary>
        private long lngAllNum_Sinus_Bradycardia = 0;

        /// <summary>
        /// 床垫-单参：心率  心动过缓
        /// </summary>
        private List<double> _Bed_lst_Sinus_Bradycardia_hr = new List<double>();

        /// <summary>
        /// 床垫-心动过缓-受试者
        /// </summary>
        private List<Bed_Sinus_Bradycardia> _Bed_Sinus_Bradycardia = new List<Bed_Sinus_Bradycardia>();

        /// <summary>
        /// 所有心动过缓的统计数据
        /// </summary>
        private Bed_Sinus_Bradycardia_All _bed_Sinus_Bradycardia_All = new Bed_Sinus_Bradycardia_All();

        #endregion

        /// <summary>
        /// 床垫-异常的记录
        /// </summary>
        private List<double> _Bed_lst_Sinus_Tachycardia_Abnormal_Hr = new List<double>();

        /// <summary>
        /// Bradycardia counterpart of the abnormal heart-rate record list above.
        /// </summary>
        private List<double> _Bed_lst_Sinus_Bradycardia_Abnormal_Hr = new List<double>();

        /// <summary>
        /// 床垫-窦性心动过速数据
        /// </summary>
        private int _Bed_Sinus_Tachycardia_Num = 0;

        /// <summary>
        /// 床垫-窦性心动过缓数据
        /// </summary>
        private int _Bed_Sinus_Bradycardia_Num = 0;

        /// <summary>
        /// 修正后结束时间TimeSpan转换成double
        /// </summary>
        private double _EndTimeSpan_Correct = 0;

        /// <summary>
        /// 修正后重启时间TimeSpan转换成double
        /// </summary>
        private double _RestartTimeSpan_Correct = 0;
        /// <summary>
        /// 时间差值
        /// </summary>
        private TimeSpan _Time_Difference = new TimeSpan();

        #region 虚拟数据
        #region 咳嗽统计
        /// <summary>
        /// 床垫-咳嗽-受试者-虚拟数据-停止过程中
        /// </summary>        
        private List<Bed_Cough> _lst_Bed_Coughs_ALL = new List<Bed_Cough>();
        #endregion

        #region 翻身统计
        /// <summary>
        /// 床垫-翻身-受试者-虚拟数据-停止过程中
        /// </summary>        
        private List<Bed_Turn_Over> _lst_Bed_Turn_Over_ALL = new List<Bed_Turn_Over>();
        #endregion

        #region 体动统计
        /// <summary>
        /// 床垫-体动-受试者-虚拟数据-停止过程中
        /// </summary>        
        private List<Bed_Body_Movement> _lst_Bed_Body_Movement_ALL = new List<Bed_Body_Movement>();
        #endregion

        #region 床垫-线条报表
        /// <summary>
        /// 床垫-线条报表
        /// </summary>
        private MattressReportBase Repaint_MattressReportBase = new MattressReportBase();

        #endregion
        #endregion

        #endregion

        #region 床垫装置
        /// <summary>
        /// 床垫-床下温度
        /// </summary>
        private List<double> _Bed_Temp = new List<double>();

        /// <summary>
        /// 储存后数据是否大于3600，大于则移除旧数据
        /// </summary>
        private List<double> _lst_Bed_One_Hour = new List<double>();

        /// <summary>
        /// 热成像基线计算-一小时基线，后续改动-引入深睡眠、浅睡标志位
        /// </summary>
        private double intBaseline = 25.0;

        /// <summary>
        /// 热成像基线计算-一小时温度均值
        /// </summary>
        private double _Bed_One_Hour_Ave = 0;

        /// <summary>
        /// 热成像基线计算-固定2度区间
        /// </summary>
        private double _dou_Baseline_N3 = 17.5;
        /// <summary>
        /// Shallow-sleep baseline constant, exactly twice the deep-sleep value of 17.5.
        /// </summary>
        private double _dou_Baseline_N2 = 35;

        /// <summary>
        /// 热成像-基线处理-储存一小时基线值
        /// </summary>
        private List<double> _lst_Bed_Baseline_All = new List<double>();

        /// <summary>
        /// 是否基线计算正常
        /// </summary>
        private bool is_Bed_Baseline_Real = false;

        #region 20230411增加体温评估
        /// <summary>
        /// 模式是否正常
        /// </summary>
        private bool isWakeUp = false;


        /// <summary>
        /// 觉醒的随机类型
        /// 是否为清醒-清醒替换为清醒的等级-苏醒评估类型
        /// </summary>
        private Random rd_WakeUp=new Random();

        /// <summary>
        /// 分小数点：10期间，开始翻身，整数部分为"10"，小数部分为"010"
        /// </summary>
        private int int_WakeUp_All = 0;

        /// <summary>
        /// 分小数点：10期间，结束翻身，整数部分为"10"，小数部分为"800"
        /// </summary>
        private int int_WakeUp_Now = 0;

        /// <summary>
        /// 结束的后续替换值
        /// </summary>
        private int int_Replace_Value = 0;


        /// <summary>
        /// 浅睡温度比
        /// </summary>
        private double _asamples_Proportion_N2 = 1.2;

        /// <summary>
        /// 深睡温度比
        /// </summary>
        private double _asamples_Proportion_N3 = 0.85;

        /// <summary>
        /// 分期特征值
        /// </summary>
        private List<int> _lst_Bed_Complex_All = new List<int>();

        #endregion



        /// <summary>
        /// 床垫-体动等级列表集合
        /// -1-六大体动（平翻、起坐、起立、站着、走路、奔跑）
        /// 0-不动
        /// 1-小体动
        /// 2-大体动
        /// </summary>
        private List<int> lst_BM_State_Level = new List<int>();

        /// <summary>
        /// 心活环-人体静止状态列表，用于梳理所有弹窗数据
        /// </summary>
        private List<double> _lst_lfn = new List<double>();
        #endregion

        #region 心活环
        /// <summary>
        /// 是否统计困倦时长
        /// </summary>
        private bool is_Drowsiness = false;

        /// <summary>
        /// 心活环-单参：辅助判断入睡时间
        /// </summary>
        private List<double> _Hand_Complex_All = new List<double>();

        /// <summary>
        /// 心活环-开始时间
        /// </summary>
        private DateTime _dateTime_Hand_Start;

        /// <summary>
        /// 心活环-结束时间
        /// </summary>
        private DateTime _dateTime_Hand_End;

        /// <summary>
        /// 心活环-分期特征值
        /// </summary>
        private List<int> _lst_Hand_Complex_All = new List<int>();

        /// <summary>
        /// 心活环-体动依据列表-区间：20秒＊？（打算以5分钟来截取）
        /// -1-六大体动（平翻、起坐、起立、站着、走路、奔跑）
        /// 0-不动
        /// 1-小体动
        /// 2-大体动
        /// </summary>
        private List<int> _lst_Hand_BM_State_Level = new List<int>();

        /// <summary>
        /// 需要体动弹窗的相关数据
        /// </summary>
        private List<string> heartWarnCounts = new List<string>();

        /// <summary>
        /// 参考预测的休息时长
        /// </summary>
        private int int_Hand_Sleep_Windows = 270;

        /// <summary>
        /// 心活环参考睡眠数据的标准差
        /// </summary>
        private List<double> _hand_Z_score = new List<double>();

        /// <summary>
        /// 心活环参考困倦時長数据的标准差
        /// </summary>
        private List<double> _hand_Z_score_1 = new List<double>();
        #endregion

        #region 心活环纠正浅睡期
        /// <summary>
        /// 心活环纠正呼吸波 - 请求深睡
        /// </summary>
        private int _int_Times_D = 0;

        /// <summary>
        /// 心活环 纠正呼吸波-申请浅睡
        /// </summary>
        private int _int_Times_U = 0;
        /// <summary>
        /// 心活环 体动组合
        /// </summary>
        private int _int_Times_D_U = 0;
        /// <summary>
        /// 指标标准 1 强  2 适中 3 弱
        /// </summary>
        private int _Hand_Standard = 1;


        #endregion

        #region 睡眠-心率异常
        /// <summary>
        /// 心率异常数据
        /// </summary>
        private List<double> lst_hr_problem = new List<double>();

        #endregion

        #region 其他



        private int _int_go_to_sleep_num = 0;

        private List<int> _lst_Bed_Body_Movement_Num_Big = new List<int>();

        private List<int> _lst_Bed_Body_Movement_Num_Small = new List<int>();

        /// <summary>
        /// 是否深睡-床垫
        /// </summary>
        private bool is_First_N1 = true;

        /// <summary>
        /// 是否浅睡-床垫
        /// </summary>
        private bool is_First_N2 = true;

        #region 清醒苏醒
        /// <summary>
        /// 苏醒算法
        /// </summary>        
        private StateAssessment stateAssessment = new StateAssessment();

        /// <summary>
        /// 苏醒算法输入参数 固定10秒
        /// </summary>
        private StateAssessment.InputParameter inputParameter_state = new StateAssessment.InputParameter();
        #endregion

        #region 修复平台监护过度体动未检测问题
        /// <summary>
        /// 心活环睡眠修复
        /// </summary>
        private RepairAssessment repairAssessment = new RepairAssessment();

        /// <summary>
        /// 修复算法输入参数
        /// </summary>
        private RepairAssessment.InputParameter inputParameter_repair = new RepairAssessment.InputParameter();
        #endregion

        #endregion

        #endregion

        #region 构造函数

        /// <summary>
        /// 睡眠类状态评估
        /// </summary>
        /// <param name="vMode">监测模式</param>
        /// <param name="vRestart">是否为重启</param>
        /// <param name="vHistory_Sleep_Stages">历史睡眠阶段</param>
        /// <param name="vEndTimeSpan">上次结束时间</param>
        /// <param name="vRestartTimeSpan">重启时间</param>
        /// <param name="vStandard">指标标准</param>
        public SleepAssessment(int vMode, bool vRestart = false, List<int> vHistory_Sleep_Stages = null, TimeSpan vEndTimeSpan = default(TimeSpan), TimeSpan vRestartTimeSpan = default(TimeSpan), int vStandard = 1)
        {
            // Overwrites the field default of 270 with a value from 30 to 90 inclusive, because
            // the upper bound passed to Next is exclusive.
            Random random = new Random();
            int_Hand_Sleep_Windows = random.Next(30, 91);
            _Mode = vMode;
            _Hand_Standard = vStandard;

            // A fresh session seeds both histories with one entry of 4 and returns, leaving the
            // time fields and model clock at zero.
            if (!vRestart)
            {
                _Bed_Sleep_Stages.Add(_Now_Sleep_Bed_Stages);
                _Hand_Sleep_Stages.Add(4);
                return;
            }

            // 时间取整到10秒
            string strRestart = vRestartTimeSpan.ToString().Substring(0, 7) + "0";
            // Truncates seconds down to a multiple of ten by rewriting the last character of the
            // hh:mm:ss text, for example 01:23:47 becomes 01:23:40, which is 5020 seconds. The
            // default zero span gives 00:00:00, so both values are zero when no times are passed.
            // The cut at seven characters relies on the span printing as hh:mm:ss, which TimeSpan
            // does for non-negative spans under one day.
            _RestartTimeSpan_Correct = TimeSpan.Parse(strRestart).TotalSeconds;
            // Applies the same truncation to the previous end time, so both ends of the gap fall
            // on 10-second steps.
            string strEnd = vEndTimeSpan.ToString().Substring(0, 7) + "0";
            _EndTimeSpan_Correct = TimeSpan.Parse(strEnd).TotalSeconds;
            // Length of the interruption, measured on the truncated times so that it is also a
            // whole number of 10-second steps.
            _Time_Difference = TimeSpan.Parse(strRestart) - TimeSpan.Parse(strEnd);
            // A negative difference means the interruption crossed midnight. For example, an end
            // time of 23:50:00 and a restart at 00:10:00 give -23:40:00, and adding one day gives
            // 00:20:00.
            if (_Time_Difference < TimeSpan.Zero)
            {
                _Time_Difference += TimeSpan.FromDays(1);
            }

            // Without usable history, the else branch seeds the lists exactly as a fresh session
            // does, but the truncated times and _Time_Difference stay set.
            if (vHistory_Sleep_Stages != null && vHistory_Sleep_Stages.Count > 0)
            {
                // Drops negative codes such as -1 and -2 before picking the current stage. Codes 4
                // and above are non-negative and are kept.
                List<int> lstValidStages = vHistory_Sleep_Stages.Where(x => x >= 0).ToList();
                if (lstValidStages.Count > 0)
                {
                    // The current bed stage becomes the last kept entry. If every stored stage is
                    // negative, it stays at 4.
                    _Now_Sleep_Bed_Stages = lstValidStages[lstValidStages.Count - 1];
                }
                // Advances the model clock in 10-second units up to the restart time; 01:23:40
                // gives 502. Because the seconds are already a multiple of ten, the division is
                // exact.
                _Model_Time += Convert.ToInt32(_RestartTimeSpan_Correct / 10d);

                // 中断期间按清醒补齐
                int intMissing = Convert.ToInt32(_Time_Difference.TotalSeconds / 10d);
                // Fills the gap with one -1 entry per 10 seconds; the 20-minute example above adds
                // 120 entries. These entries are appended to the caller's list itself, so the list
                // the caller passed in grows by the same amount.
                for (int k = 0; k < intMissing; k++)
                {
                    vHistory_Sleep_Stages.Add(-1);
                }
                // Both histories receive the same stored stages plus the gap entries, so on a
                // restart they start with equal contents.
                _Bed_Sleep_Stages.AddRange(vHistory_Sleep_Stages);
                _Hand_Sleep_Stages.AddRange(vHistory_Sleep_Stages);
            }
            else
            {
                // Same seeding as a fresh session: the bed list gets the current stage, still 4
                // here, and the hand list gets 4.
                _Bed_Sleep_Stages.Add(_Now_Sleep_Bed_Stages);
                _Hand_Sleep_Stages.Add(4);
            }
        }

        #endregion

        #region 开始计算

        /// <summary>
        /// 开始计算
        /// </summary>
        public void Start()
        {
            // A second call while marked running returns at once. Nothing in this method clears
            // isRunning, so later calls on the same instance do nothing.
            if (isRunning)
            {
                return;
            }
            isRunning = true;

            // A previous worker that is still alive is aborted before the field is cleared and
            // replaced.
            if (threadSleep != null && threadSleep.IsAlive)
            {
                threadSleep.Abort();
            }
            threadSleep = null;

            // Modes 0 and 1 share the hand worker and mode 2 uses the bed worker. Any other mode
            // leaves threadSleep null.
            switch (_Mode)
            {
                case 0:
                case 1:
                    threadSleep = new Thread(new ThreadStart(Hand_CalculationData));
                    break;
                case 2:
                    threadSleep = new Thread(new ThreadStart(Bed_CalculationData));
                    break;
                // Mode 3 starts no worker, although isRunning is already true and AddData still
                // buffers bed batches for it.
                case 3:
                    break;
            }

            // The null check covers mode 3 and unlisted modes, where no thread was created.
            if (threadSleep != null)
            {
                threadSleep.Start();
            }
            // Formatting to whole seconds and parsing back drops the sub-second part of the start
            // time. This line runs even when no thread was started.
            _dateTime_Hand_Start = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        #endregion

        #region 载入数据

        /// <summary>
        /// 载入数据
        /// 心活环每次1条，床垫每次50条
        /// </summary>
        /// <param name="vData">数据</param>
        public void AddData(List<SleepData> vData)
        {
            // The first switch rejects batches of the wrong size before any buffer is touched.
            // Modes outside 0–3 pass this check, but the second switch then adds nothing for them.
            switch (_Mode)
            {
                case 0:
                case 1:
                    // A hand batch must hold exactly one SleepData; null, empty or larger batches
                    // are ignored without any signal to the caller.
                    if (vData == null || vData.Count != 1)
                    {
                        return;
                    }
                    break;
                case 2:
                case 3:
                    // A bed batch must hold exactly 50 readings, so each accepted call extends
                    // every bed _temp buffer by 50.
                    if (vData == null || vData.Count != 50)
                    {
                        return;
                    }
                    break;
            }

            // Any exception while copying is caught and ignored. Lists appended before the failing
            // step keep their new entries, so the buffers can end up with different lengths.
            try
            {
                switch (_Mode)
                {
                    case 0:
                    case 1:
                        // Checks the whole batch for a missing HandData before any append, so a
                        // sample without hand data adds nothing anywhere.
                        List<HandData> lstHandData = vData.Select(data => data.HandData).ToList();
                        if (lstHandData.Any(data => data == null))
                        {
                            return;
                        }
                        // The size check above guarantees exactly one element at index 0.
                        HandData handData = lstHandData[0];
                        // Lfn contributes one value per call, while heart rate, breathing wave and
                        // SaO2 below are appended as ranges, so their buffers can grow by more
                        // than one entry per call.
                        _Hand_lstDataTemp.Add(handData.Lfn);
                        _Hand_lst_hr_Temp.AddRange(handData.HandHr);
                        _Hand_lst_bm_new_Temp.AddRange(handData.BM_New);
                        _Hand_lst_sao2_Temp.AddRange(handData.SaO2);
                        // Each nullable score adds exactly one entry per call, null included,
                        // which keeps these lists index-aligned with _Hand_lstDataTemp.
                        _Hand_lst_depression_Temp.Add(handData.Depression);
                        _Hand_lst_visualFatigue_Temp.Add(handData.VisualFatigue);
                        _Hand_lst_mentalFatigue_Temp.Add(handData.MentalFatigue);
                        _Hand_lst_JijiLevel_Temp.Add(handData.JijiLevel);
                        _Hand_lst_CognitiveStress_Temp.Add(handData.CognitiveStress);
                        _Hand_lst_ZuKangLevel_Temp.Add(handData.ZuKangLevel);
                        _Hand_lst_Anxiety_Temp.Add(handData.Anxiety);
                        _Hand_lst_JinZhangLevel_Temp.Add(handData.JinZhangLevel);
                        break;
                    case 2:
                    case 3:
                        // As in the hand branch, one missing BedData rejects the entire batch
                        // before any channel is appended.
                        List<BedData> lstBedData = vData.Select(data => data.BedData).ToList();
                        if (lstBedData.Any(data => data == null))
                        {
                            return;
                        }
                        // Each channel is copied from the same 50 readings in their original
                        // order, so index i in all four buffers refers to the same reading.
                        _Bed_lst_hr_temp.AddRange(lstBedData.Select(bedData => bedData.BedHr).ToList());
                        _Bed_lst_br_temp.AddRange(lstBedData.Select(bedData => bedData.BedBr).ToList());
                        _Bed_lst_bm_temp.AddRange(lstBedData.Select(bedData => bedData.BedBm).ToList());
                        _Bed_lst_bs_temp.AddRange(lstBedData.Select(bedData => bedData.BedShake).ToList());
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
