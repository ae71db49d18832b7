// Stand-in for the catalog class of the MEF caching runtime, which no registry serves.
// The cache only names this type in its catalog metadata, to tell the host which catalog kind
// to create; it has no members of its own.
using System.ComponentModel.Composition.Primitives;

namespace System.ComponentModel.Composition.Hosting
{
    public class CachedAssemblyCatalog : ComposablePartCatalog
    {
    }
}
