// Stand-in for the HugsLib mod library, which is not served: only the ModBase member the mod overrides.
namespace HugsLib
{
    public abstract class ModBase
    {
        public abstract string ModIdentifier { get; }
    }
}
