// Stand-in for the Windows Update Agent COM interop (WUApiLib), which exists only on Windows and
// which no package registry serves. It holds just the two types the toolkit names; no member of
// either is called.
namespace WUApiLib
{
    public interface ISearchResult
    {
    }

    public interface UpdateCollection
    {
    }
}
