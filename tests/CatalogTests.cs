/*
 * Checks, without going through Host, that the generated class CachingStub0 answers to the root id
 * and that its catalog metadata names the cached assembly and the catalog type.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using Xunit;

public class CatalogTests
{
    [Fact]
    public void RootStubNamesTheStubClassOfTheCatalog()
    {
        string id = EntryPoint.GetRootStub();

        Assert.Equal(id, CachingStub0.GetCatalogIdentifier());
        // Assert.Same compares the Type objects, showing that the name lookup Host.Load performs
        // lands on CachingStub0.
        Assert.Same(typeof(CachingStub0), typeof(EntryPoint).Assembly.GetType("CachingStub" + id));
    }

    [Fact]
    public void CatalogMetadataNamesTheAssemblyAndTheCatalogType()
    {
        IDictionary<string, object> metadata = CachingStub0.GetCatalogMetadata();

        var assembly = (IDictionary<string, object>)metadata["Assembly"];
        Assert.Equal("C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.DAQExpress.Launcher.dll", assembly["Location"]);
        // IsType requires the boxed value to be exactly a long, so an int of the same number would
        // fail.
        Assert.Equal(636788875955630760L, Assert.IsType<long>(assembly["TimeStamp"]));
        Assert.Equal("NationalInstruments.DAQExpress.Launcher, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d", assembly["FullName"]);
        Assert.Equal(typeof(CachedAssemblyCatalog), metadata["System.ComponentModel.Composition.Caching.CatalogType"]);
    }
}
