/*
 * Runs the cached catalog through Host and checks the parts, exports and imports it yields. xunit
 * creates a fresh instance for each test, so the index field is rebuilt per test and Host.Load
 * runs again. That reassigns the stub's factory fields, which undoes the replacements two of these
 * tests make.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.ReflectionModel;
using System.Linq;
using NationalInstruments.Core;
using Xunit;

// These tests set the stub's static factories through the example's host, so they stay in one
// class, whose tests xunit never runs in parallel.
public class HostTests
{
    const string GetStartedPage = "NationalInstruments.LabVIEW.Express.Launcher.Model.GetStartedPage";
    const string SubpageFactory = "NationalInstruments.Shell.Launcher.View.SubpageFactory";
    const string CreationParticipant = "NationalInstruments.Shell.IProjectCreationParticipant";
    const string Initialization = "NationalInstruments.Restricted.LabVIEW.Express.ProjectInitialization";
    const string EnvoyInitialization = "NationalInstruments.SourceModel.Envoys.IProjectInitialization";

    readonly IDictionary<string, IEnumerable<IntPtr>> index = Host.CatalogIndex(Host.Load());

    /// <summary>
    /// Single throws if the contract's entry lists no pointer or more than one.
    /// </summary>
    ComposablePartDefinition Part(string contract) => Host.Parts(index[contract]).Single();

    [Fact]
    public void EachIndexEntryLeadsToAPartThatExportsItsContract()
    {
        Assert.Equal(5, index.Count);
        foreach (KeyValuePair<string, IEnumerable<IntPtr>> entry in index)
        {
            // Every contract key must appear among its own part's export names, and Single also
            // ties each entry to exactly one part.
            Assert.Contains(entry.Key, Host.Parts(entry.Value).Single().ExportDefinitions.Select(export => export.ContractName));
        }
        // Both initialization contracts share one pointer, so a single part exports both, and the
        // next assertion fixes their order.
        Assert.Equal(index[Initialization].Single(), index[EnvoyInitialization].Single());
        Assert.Equal(new[] { Initialization, EnvoyInitialization }, Part(EnvoyInitialization).ExportDefinitions.Select(export => export.ContractName));
    }

    [Fact]
    public void PartDefinitionsCarryTheirMetadata()
    {
        ComposablePartDefinition getStarted = Part(GetStartedPage);
        Assert.True(ReflectionModelServices.IsDisposalRequired(getStarted));
        Assert.Empty(getStarted.Metadata);

        ComposablePartDefinition subpage = Part(SubpageFactory);
        Assert.False(ReflectionModelServices.IsDisposalRequired(subpage));
        Assert.Equal("{7BB511DD-74D3-47D9-8737-03B681DFCD77}", subpage.Metadata["ExportIdentifier"]);
        Assert.Equal(CodeReadiness.Draft, subpage.Metadata["CodeReadiness"]);

        Assert.Empty(Part(CreationParticipant).ImportDefinitions);
    }

    [Fact]
    public void ExportListIsBuiltOnFirstAccess()
    {
        int built = 0;
        // Keeps the factory Load set, so the wrapper can count calls and still build real exports.
        Func<ComposablePartDefinition, IDictionary<string, object>, ExportDefinition> factory = CachingStub0.ExportDefinitionFactory;
        CachingStub0.ExportDefinitionFactory = (part, data) => { built++; return factory(part, data); };

        ComposablePartDefinition initialization = Part(Initialization);
        // Zero after creating the part shows no export is built until the list is read. Two after
        // reading it twice shows the lazy list is built once and reused, with one factory call per
        // export.
        Assert.Equal(0, built);
        Assert.Equal(2, initialization.ExportDefinitions.Count());
        Assert.Equal(2, initialization.ExportDefinitions.Count());
        Assert.Equal(2, built);
    }

    [Fact]
    public void ExportsCarryTheirContractNamesAndMetadata()
    {
        ExportDefinition subpage = Part(SubpageFactory).ExportDefinitions.Single();
        Assert.Equal(SubpageFactory, subpage.ContractName);
        Assert.Equal("{8B6BE161-DF25-4FEA-88F4-3307019192DB}", subpage.Metadata["TopLevelPageIdentifier"]);
        Assert.Equal(SubpageFactory, subpage.Metadata["ExportTypeIdentity"]);
        // The exact type is checked: this weight is stored as a double, while the initialization
        // exports store theirs as a float.
        Assert.Equal(0.0, Assert.IsType<double>(subpage.Metadata["Weight"]));

        foreach (ExportDefinition export in Part(Initialization).ExportDefinitions)
        {
            Assert.Equal(export.ContractName, export.Metadata["ExportTypeIdentity"]);
            Assert.Equal(1f, Assert.IsType<float>(export.Metadata["Weight"]));
        }
    }

    [Fact]
    public void ImportsCarryTheirRequiredTypeCardinalityAndRecomposition()
    {
        List<ContractBasedImportDefinition> imports = Part(GetStartedPage).ImportDefinitions.Cast<ContractBasedImportDefinition>().ToList();

        Assert.Equal(new[] { "NationalInstruments.Composition.ICompositionHost", "NationalInstruments.Shell.Launcher.Model.ILauncherPageFileSystem", "System.String" }, imports.Select(import => import.ContractName));
        Assert.Equal(imports.Select(import => import.ContractName), imports.Select(import => import.RequiredTypeIdentity));
        // Cardinality and recomposition come from the cache, or fall back to ExactlyOne and false
        // in ImportDefinitionFactory when absent.
        Assert.Equal(new[] { ImportCardinality.ExactlyOne, ImportCardinality.ExactlyOne, ImportCardinality.ZeroOrMore }, imports.Select(import => import.Cardinality));
        Assert.Equal(new[] { false, false, true }, imports.Select(import => import.IsRecomposable));
        Assert.All(imports, import => Assert.False(import.IsPrerequisite));
    }

    [Fact]
    public void AnUnsetFactoryThrowsAtTheFirstPartCreation()
    {
        CachingStub0.PartDefinitionFactory = null;

        // The test expects calling a part pointer to throw NullReferenceException once the part
        // factory field is cleared. The next test's instance restores the field through Load.
        Assert.Throws<NullReferenceException>(() => Host.Parts(index[GetStartedPage]));
    }
}
