using SelreLix.MindBody.Core;
using SelreLix.MindBody.MindReading.Enums;

namespace SelreLix.MindBody.MindReading.Model
{
    /// <summary>
    /// 读心 levels of the last successful HRV analysis: 激励 (Jiji, activation), 紧张 (JinZhang,
    /// tension), 适应 (ShiYing, adaptability) and 阻抗 (ZuKang, resistance). 0 until assessed.
    /// </summary>
    public class MindReadingModel : DefaultMindBodyModel
    {
        private MindReadingLevel jijiLevel;
        private MindReadingLevel jinZhangLevel;
        private MindReadingLevel shiYingLevel;
        private MindReadingLevel zuKangLevel;

        public MindReadingLevel JijiLevel { get => jijiLevel; set => SetProperty(ref jijiLevel, value); }
        public MindReadingLevel JinZhangLevel { get => jinZhangLevel; set => SetProperty(ref jinZhangLevel, value); }
        public MindReadingLevel ShiYingLevel { get => shiYingLevel; set => SetProperty(ref shiYingLevel, value); }
        public MindReadingLevel ZuKangLevel { get => zuKangLevel; set => SetProperty(ref zuKangLevel, value); }

        public override void Clear()
        {
            base.Clear();
            JijiLevel = JinZhangLevel = ShiYingLevel = ZuKangLevel = default;
        }
    }
}
