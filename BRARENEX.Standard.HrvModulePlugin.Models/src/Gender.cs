/*
 * Male is 1, Female 2; a default Gender is unnamed 0.
 */
namespace BRARENEX.Standard.HrvModulePlugin.Models
{
  public enum Gender
  {
    Male = 1,
    Female = 2
  }
}
