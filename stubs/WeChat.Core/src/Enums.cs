// Stands in for WeChat.Core.Enums: which build of a mini program a share opens.
namespace WeChat.Core.Enums
{
    public enum MiniprogramType
    {
        Release,
    }
}
