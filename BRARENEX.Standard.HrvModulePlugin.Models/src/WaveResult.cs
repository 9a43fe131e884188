/*
 * Holds a set of independent scores, each a nullable signed byte, that a caller fills in and reads
 * back. Every public property reads and writes only its own private field, with no validation,
 * conversion or link to any other property, so values can be set and read in any order. A score
 * that was never assigned stays null, which keeps "not filled" apart from a real score of zero.
 * The attribute on each backing field hides it from debugger variable views, so each value shows
 * up once, under its property name.
 */
using System.Diagnostics;

namespace BRARENEX.Standard.HrvModulePlugin.Models
{
  /// <summary>
  /// Instances start with every score null, since nullable fields default to null and no
  /// constructor assigns them; a caller can tell which scores were filled by checking HasValue on
  /// each property. Because the class is not partial and overrides neither Equals nor ==, two
  /// instances holding identical scores still compare unequal, so comparisons must go property by
  /// property.
  /// </summary>
  public class WaveResult
  {
    /// <summary>
    /// Hiding each backing field from the debugger's variable windows means an expanded instance
    /// shows one entry per score, the property, rather than two identical values side by side.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miVisualFatigue;
    /// <summary>
    /// Like every property below, the getter returns the stored value unchanged and the setter
    /// stores whatever it is given, including null, which clears a score that was set earlier.
    /// </summary>
    public sbyte? VisualFatigue
    {
      get { return miVisualFatigue; }
      set { miVisualFatigue = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miMentalFatigue;
    /// <summary>
    /// sbyte? limits stored values to -128 through 127, or null; a caller holding a wider int must
    /// cast or convert before assigning, and an unchecked cast of 200 would wrap to -56.
    /// </summary>
    public sbyte? MentalFatigue
    {
      get { return miMentalFatigue; }
      set { miMentalFatigue = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miAnxiety;
    public sbyte? Anxiety
    {
      get { return miAnxiety; }
      set { miAnxiety = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miDepression;
    public sbyte? Depression
    {
      get { return miDepression; }
      set { miDepression = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miEmotionalStress;
    public sbyte? EmotionalStress
    {
      get { return miEmotionalStress; }
      set { miEmotionalStress = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miCognitiveStress;
    public sbyte? CognitiveStress
    {
      get { return miCognitiveStress; }
      set { miCognitiveStress = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miBoredom;
    public sbyte? Boredom
    {
      get { return miBoredom; }
      set { miBoredom = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miFlow;
    public sbyte? Flow
    {
      get { return miFlow; }
      set { miFlow = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miWorryTrait;
    /// <summary>
    /// WorryTrait and Worry, like AnxietyTrait and Anxiety, use separate fields; setting one of a
    /// pair leaves the other untouched.
    /// </summary>
    public sbyte? WorryTrait
    {
      get { return miWorryTrait; }
      set { miWorryTrait = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miAnxietyTrait;
    public sbyte? AnxietyTrait
    {
      get { return miAnxietyTrait; }
      set { miAnxietyTrait = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miRumination;
    public sbyte? Rumination
    {
      get { return miRumination; }
      set { miRumination = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miWorry;
    public sbyte? Worry
    {
      get { return miWorry; }
      set { miWorry = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miTypeA;
    public sbyte? TypeA
    {
      get { return miTypeA; }
      set { miTypeA = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miTypeD;
    public sbyte? TypeD
    {
      get { return miTypeD; }
      set { miTypeD = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miNeuroticism;
    /// <summary>
    /// Negative values can be stored as well as positive ones; nothing in the class treats a sign
    /// or any particular number specially.
    /// </summary>
    public sbyte? Neuroticism
    {
      get { return miNeuroticism; }
      set { miNeuroticism = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miResilience;
    public sbyte? Resilience
    {
      get { return miResilience; }
      set { miResilience = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miCrossOut;
    public sbyte? CrossOut
    {
      get { return miCrossOut; }
      set { miCrossOut = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miCoronaryDisease;
    public sbyte? CoronaryDisease
    {
      get { return miCoronaryDisease; }
      set { miCoronaryDisease = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miStroke;
    public sbyte? Stroke
    {
      get { return miStroke; }
      set { miStroke = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miAngina;
    public sbyte? Angina
    {
      get { return miAngina; }
      set { miAngina = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miCoronaryAtherosclerosis;
    public sbyte? CoronaryAtherosclerosis
    {
      get { return miCoronaryAtherosclerosis; }
      set { miCoronaryAtherosclerosis = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miSuddenCardiacdeath;
    /// <summary>
    /// The backing field is spelled with a lowercase "death", unlike the property; reflection over
    /// fields sees miSuddenCardiacdeath, while property-based mapping sees SuddenCardiacDeath.
    /// </summary>
    public sbyte? SuddenCardiacDeath
    {
      get { return miSuddenCardiacdeath; }
      set { miSuddenCardiacdeath = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miChildrenEpilepsy;
    public sbyte? ChildrenEpilepsy
    {
      get { return miChildrenEpilepsy; }
      set { miChildrenEpilepsy = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miDiabetesType1;
    public sbyte? DiabetesType1
    {
      get { return miDiabetesType1; }
      set { miDiabetesType1 = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miDiabetesType2;
    public sbyte? DiabetesType2
    {
      get { return miDiabetesType2; }
      set { miDiabetesType2 = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miEssentialHypertension;
    public sbyte? EssentialHypertension
    {
      get { return miEssentialHypertension; }
      set { miEssentialHypertension = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miHeartFailure;
    public sbyte? HeartFailure
    {
      get { return miHeartFailure; }
      set { miHeartFailure = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miErectileDysfunction;
    public sbyte? ErectileDysfunction
    {
      get { return miErectileDysfunction; }
      set { miErectileDysfunction = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miNocturnalHypoglycemia;
    public sbyte? NocturnalHypoglycemia
    {
      get { return miNocturnalHypoglycemia; }
      set { miNocturnalHypoglycemia = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miAdultEpilepsy;
    public sbyte? AdultEpilepsy
    {
      get { return miAdultEpilepsy; }
      set { miAdultEpilepsy = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miFever;
    public sbyte? Fever
    {
      get { return miFever; }
      set { miFever = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miChronicPain;
    public sbyte? ChronicPain
    {
      get { return miChronicPain; }
      set { miChronicPain = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miStimPain;
    public sbyte? StimPain
    {
      get { return miStimPain; }
      set { miStimPain = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miHeroinAddiction;
    public sbyte? HeroinAddiction
    {
      get { return miHeroinAddiction; }
      set { miHeroinAddiction = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miOnlineGameAddiction;
    public sbyte? OnlineGameAddiction
    {
      get { return miOnlineGameAddiction; }
      set { miOnlineGameAddiction = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miDrunk;
    public sbyte? Drunk
    {
      get { return miDrunk; }
      set { miDrunk = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miDrunk2;
    /// <summary>
    /// Drunk2 has its own backing field, so it and Drunk can hold different values, or one can be
    /// null while the other is set.
    /// </summary>
    public sbyte? Drunk2
    {
      get { return miDrunk2; }
      set { miDrunk2 = value; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    sbyte? miJiji;
    /// <summary>
    /// Jiji follows the same pattern as every other member: a nullable sbyte backed by a private
    /// field with the mi prefix, and no range check.
    /// </summary>
    public sbyte? Jiji
    {
      get { return miJiji; }
      set { miJiji = value; }
    }
  }
}
