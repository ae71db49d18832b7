// Stand-in for the CodeReadiness enum of the maker's core library, which no registry serves.
// The cache stores its one named member, Draft, in a part's metadata.
namespace NationalInstruments.Core
{
    public enum CodeReadiness
    {
        Draft
    }
}
