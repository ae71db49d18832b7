/*
 * Describes the launcher assembly's composition parts as nested string-keyed dictionaries, which a
 * composition host turns into part, import and export definitions. The host first assigns the
 * three factory delegates on CachingStub0, then reads GetCatalogMetadata and GetCatalogIndex. It
 * follows an index entry's function pointer to a PartDefinitions0 method, which builds the part
 * through CreatePartDefinition and hands it pointers to methods in ImportsDefinitions0 and
 * ExportsDefinitions0. Every dictionary comes from the fixed-arity helpers in
 * StandardDictionaryGeneratorStub, and the only shared mutable state is the three static factory
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Primitives;

/// <summary>
/// Builds dictionaries with a fixed number of entries: _N takes N key/value pairs and presizes the
/// dictionary to N, so it never resizes while being filled. Pairs are added in argument order with
/// Add, so a repeated key throws ArgumentException and a null key throws ArgumentNullException;
/// null values are accepted.
/// </summary>
abstract class StandardDictionaryGeneratorStub
{
    internal static Dictionary<string, object> _0()
    {
        return new Dictionary<string, object>(0);
    }
    internal static Dictionary<string, object> _1(string key0, object value0)
    {
        Dictionary<string, object> result = new Dictionary<string, object>(1);
        result.Add(key0, value0);
        return result;
    }
    /// <summary>
    /// For example, _2("Weight", 1f, "ExportTypeIdentity", name) yields two entries. Values are
    /// stored as object, so a number keeps the type it was passed as: 1f stays a float and 0.0
    /// stays a double.
    /// </summary>
    internal static Dictionary<string, object> _2(string key0, object value0, string key1, object value1)
    {
        Dictionary<string, object> result = new Dictionary<string, object>(2);
        result.Add(key0, value0);
        result.Add(key1, value1);
        return result;
    }
    internal static Dictionary<string, object> _3(string key0, object value0, string key1, object value1, string key2, object value2)
    {
        Dictionary<string, object> result = new Dictionary<string, object>(3);
        result.Add(key0, value0);
        result.Add(key1, value1);
        result.Add(key2, value2);
        return result;
    }
    internal static Dictionary<string, object> _4(string key0, object value0, string key1, object value1, string key2, object value2, string key3, object value3)
    {
        Dictionary<string, object> result = new Dictionary<string, object>(4);
        result.Add(key0, value0);
        result.Add(key1, value1);
        result.Add(key2, value2);
        result.Add(key3, value3);
        return result;
    }
    internal static Dictionary<string, object> _5(string key0, object value0, string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4)
    {
        Dictionary<string, object> result = new Dictionary<string, object>(5);
        result.Add(key0, value0);
        result.Add(key1, value1);
        result.Add(key2, value2);
        result.Add(key3, value3);
        result.Add(key4, value4);
        return result;
    }
    internal static Dictionary<string, object> _6(string key0, object value0, string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5)
    {
        Dictionary<string, object> result = new Dictionary<string, object>(6);
        result.Add(key0, value0);
        result.Add(key1, value1);
        result.Add(key2, value2);
        result.Add(key3, value3);
        result.Add(key4, value4);
        result.Add(key5, value5);
        return result;
    }
    internal static Dictionary<string, object> _7(string key0, object value0, string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5, string key6, object value6)
    {
        Dictionary<string, object> result = new Dictionary<string, object>(7);
        result.Add(key0, value0);
        result.Add(key1, value1);
        result.Add(key2, value2);
        result.Add(key3, value3);
        result.Add(key4, value4);
        result.Add(key5, value5);
        result.Add(key6, value6);
        return result;
    }
    internal static Dictionary<string, object> _8(string key0, object value0, string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5, string key6, object value6, string key7, object value7)
    {
        Dictionary<string, object> result = new Dictionary<string, object>(8);
        result.Add(key0, value0);
        result.Add(key1, value1);
        result.Add(key2, value2);
        result.Add(key3, value3);
        result.Add(key4, value4);
        result.Add(key5, value5);
        result.Add(key6, value6);
        result.Add(key7, value7);
        return result;
    }
    internal static Dictionary<string, object> _9(string key0, object value0, string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5, string key6, object value6, string key7, object value7, string key8, object value8)
    {
        Dictionary<string, object> result = new Dictionary<string, object>(9);
        result.Add(key0, value0);
        result.Add(key1, value1);
        result.Add(key2, value2);
        result.Add(key3, value3);
        result.Add(key4, value4);
        result.Add(key5, value5);
        result.Add(key6, value6);
        result.Add(key7, value7);
        result.Add(key8, value8);
        return result;
    }
}
/// <summary>
/// Each Create method invokes its factory field directly, so all three fields must be assigned
/// before any pointer from GetCatalogIndex is followed.
/// </summary>
public static class CachingStub0
{
    /// <summary>
    /// Turns an owning part and one export's dictionary (ContractName, Metadata, Accessors) into an
    /// ExportDefinition. It is called once for each element of the arrays in ExportsDefinitions0.
    /// </summary>
    public static Func<ComposablePartDefinition, IDictionary<string, object>, ExportDefinition> ExportDefinitionFactory;
    /// <summary>
    /// Turns an owning part and one import's dictionary into an ImportDefinition. The dictionary
    /// holds ContractName, RequiredTypeIdentity and Accessors, and may also hold Cardinality and
    /// IsRecomposable.
    /// </summary>
    public static Func<ComposablePartDefinition, IDictionary<string, object>, ImportDefinition> ImportDefinitionFactory;
    /// <summary>
    /// Builds a part from its own metadata plus two callbacks that produce its imports and exports
    /// when given the part. Either callback is null when the part passed a zero pointer for it.
    /// </summary>
    public static Func<IDictionary<string, object>, Func<ComposablePartDefinition, IEnumerable<ImportDefinition>>, Func<ComposablePartDefinition, IEnumerable<ExportDefinition>>, ComposablePartDefinition> PartDefinitionFactory;
    internal static ExportDefinition CreateExportDefinition(ComposablePartDefinition part, IDictionary<string, object> pmd)
    {
        return ExportDefinitionFactory(part, pmd);
    }
    internal static ImportDefinition CreateImportDefinition(ComposablePartDefinition part, IDictionary<string, object> pmd)
    {
        return ImportDefinitionFactory(part, pmd);
    }
    /// <summary>
    /// Wraps each raw function pointer in a Func that calls through it, and turns a zero pointer
    /// into null instead; _partDef2 and _partDef3 pass IntPtr.Zero for imports. A pointer is only
    /// called when its Func runs, so import and export lists are built then and not when the part
    /// is created.
    /// </summary>
    internal unsafe static ComposablePartDefinition CreatePartDefinition(IDictionary<string, object> ppmd, IntPtr pimport, IntPtr pexport)
    {
        // The casts treat pimport and pexport as methods taking a ComposablePartDefinition and
        // returning the matching IEnumerable, which is the signature of the methods in
        // ImportsDefinitions0 and ExportsDefinitions0.
        return PartDefinitionFactory(ppmd, (pimport != IntPtr.Zero) ? new Func<ComposablePartDefinition, IEnumerable<ImportDefinition>>(part => ((delegate*<ComposablePartDefinition, IEnumerable<ImportDefinition>>)pimport)(part)) : null, (pexport != IntPtr.Zero) ? new Func<ComposablePartDefinition, IEnumerable<ExportDefinition>>(part => ((delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)pexport)(part)) : null);
    }
    /// <summary>
    /// The Assembly entry is itself a three-entry dictionary of Location, TimeStamp (a long) and
    /// FullName. The CatalogType entry carries the CachedAssemblyCatalog type object as its value.
    /// </summary>
    public unsafe static IDictionary<string, object> GetCatalogMetadata()
    {
        return StandardDictionaryGeneratorStub._2("Assembly", StandardDictionaryGeneratorStub._3("Location", "C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.DAQExpress.Launcher.dll", "TimeStamp", 636788875955630760L, "FullName", "NationalInstruments.DAQExpress.Launcher, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d"), "System.ComponentModel.Composition.Caching.CatalogType", typeof(global::System.ComponentModel.Composition.Hosting.CachedAssemblyCatalog));
    }
    /// <summary>
    /// Maps each exported contract name to the part definitions that export it, stored as function
    /// pointers that the host casts back and calls. _partDef3 appears under two keys because
    /// _exportDefs3 returns two exports. Adding a second part for an existing contract means
    /// appending to that key's array, since Add with a repeated key throws.
    /// </summary>
    public unsafe static IDictionary<string, IEnumerable<IntPtr>> GetCatalogIndex()
    {
        Dictionary<string, IEnumerable<IntPtr>> result = new Dictionary<string, IEnumerable<IntPtr>>();
        result.Add("NationalInstruments.LabVIEW.Express.Launcher.Model.GetStartedPage", new IntPtr[1] { (IntPtr)(delegate*<ComposablePartDefinition>)&PartDefinitions0._partDef0 });
        result.Add("NationalInstruments.Shell.Launcher.View.SubpageFactory", new IntPtr[1] { (IntPtr)(delegate*<ComposablePartDefinition>)&PartDefinitions0._partDef1 });
        result.Add("NationalInstruments.Shell.IProjectCreationParticipant", new IntPtr[1] { (IntPtr)(delegate*<ComposablePartDefinition>)&PartDefinitions0._partDef2 });
        result.Add("NationalInstruments.Restricted.LabVIEW.Express.ProjectInitialization", new IntPtr[1] { (IntPtr)(delegate*<ComposablePartDefinition>)&PartDefinitions0._partDef3 });
        result.Add("NationalInstruments.SourceModel.Envoys.IProjectInitialization", new IntPtr[1] { (IntPtr)(delegate*<ComposablePartDefinition>)&PartDefinitions0._partDef3 });
        return result;
    }
    /// <summary>
    /// Returns the same value as EntryPoint.GetRootStub.
    /// </summary>
    public static string GetCatalogIdentifier()
    {
        return "0";
    }
}
/// <summary>
/// Each method builds one part from its metadata dictionary plus pointers to its import and export
/// builders. A part's PartType value equals the Accessors value in each of its exports, so the two
/// must change together.
/// </summary>
public static class PartDefinitions0
{
    public unsafe static ComposablePartDefinition _partDef0()
    {
        // The only part here marked IsDisposalRequired and the only one without a nested Metadata
        // dictionary. It pairs the three imports of _importDefs0 with _exportDefs0.
        return CachingStub0.CreatePartDefinition(StandardDictionaryGeneratorStub._2("PartType", 33554438, "IsDisposalRequired", true), (IntPtr)(delegate*<ComposablePartDefinition, IEnumerable<ImportDefinition>>)&ImportsDefinitions0._importDefs0, (IntPtr)(delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)&ExportsDefinitions0._exportDefs0);
    }
    public unsafe static ComposablePartDefinition _partDef1()
    {
        // The nested Metadata holds an ExportIdentifier string and a CodeReadiness enum value next
        // to PartType, and _importDefs1 supplies the single import.
        return CachingStub0.CreatePartDefinition(StandardDictionaryGeneratorStub._2("Metadata", StandardDictionaryGeneratorStub._2("ExportIdentifier", "{7BB511DD-74D3-47D9-8737-03B681DFCD77}", "CodeReadiness", NationalInstruments.Core.CodeReadiness.Draft), "PartType", 33554440), (IntPtr)(delegate*<ComposablePartDefinition, IEnumerable<ImportDefinition>>)&ImportsDefinitions0._importDefs1, (IntPtr)(delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)&ExportsDefinitions0._exportDefs1);
    }
    public unsafe static ComposablePartDefinition _partDef2()
    {
        // Takes no imports: IntPtr.Zero makes CreatePartDefinition pass null for the import
        // callback.
        return CachingStub0.CreatePartDefinition(StandardDictionaryGeneratorStub._2("Metadata", StandardDictionaryGeneratorStub._1("ExportIdentifier", "{442F5A66-25E6-4FAD-B74F-B48293D111DF}"), "PartType", 33554441), IntPtr.Zero, (IntPtr)(delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)&ExportsDefinitions0._exportDefs2);
    }
    public unsafe static ComposablePartDefinition _partDef3()
    {
        // Same shape as _partDef2, but its export builder returns two exports, which is why
        // GetCatalogIndex lists this method under two contract names.
        return CachingStub0.CreatePartDefinition(StandardDictionaryGeneratorStub._2("Metadata", StandardDictionaryGeneratorStub._1("ExportIdentifier", "{FDACEF73-7160-4033-8221-E2D97EA90225}"), "PartType", 33554442), IntPtr.Zero, (IntPtr)(delegate*<ComposablePartDefinition, IEnumerable<ExportDefinition>>)&ExportsDefinitions0._exportDefs3);
    }
}
/// <summary>
/// Each method returns the exports of one part, with one CreateExportDefinition call per exported
/// contract. ExportTypeIdentity in each export's metadata repeats that export's contract name.
/// </summary>
internal static class ExportsDefinitions0
{
    internal static IEnumerable<ExportDefinition> _exportDefs0(ComposablePartDefinition part)
    {
        return new ExportDefinition[1] { CachingStub0.CreateExportDefinition(part, StandardDictionaryGeneratorStub._3("ContractName", "NationalInstruments.LabVIEW.Express.Launcher.Model.GetStartedPage", "Metadata", StandardDictionaryGeneratorStub._1("ExportTypeIdentity", "NationalInstruments.LabVIEW.Express.Launcher.Model.GetStartedPage"), "Accessors", 33554438)) };
    }
    internal static IEnumerable<ExportDefinition> _exportDefs1(ComposablePartDefinition part)
    {
        // Besides the type identity, this export's metadata carries a TopLevelPageIdentifier
        // string and a Weight of 0.0, stored as a double.
        return new ExportDefinition[1] { CachingStub0.CreateExportDefinition(part, StandardDictionaryGeneratorStub._3("ContractName", "NationalInstruments.Shell.Launcher.View.SubpageFactory", "Metadata", StandardDictionaryGeneratorStub._3("TopLevelPageIdentifier", "{8B6BE161-DF25-4FEA-88F4-3307019192DB}", "Weight", 0.0, "ExportTypeIdentity", "NationalInstruments.Shell.Launcher.View.SubpageFactory"), "Accessors", 33554440)) };
    }
    internal static IEnumerable<ExportDefinition> _exportDefs2(ComposablePartDefinition part)
    {
        return new ExportDefinition[1] { CachingStub0.CreateExportDefinition(part, StandardDictionaryGeneratorStub._3("ContractName", "NationalInstruments.Shell.IProjectCreationParticipant", "Metadata", StandardDictionaryGeneratorStub._1("ExportTypeIdentity", "NationalInstruments.Shell.IProjectCreationParticipant"), "Accessors", 33554441)) };
    }
    internal static IEnumerable<ExportDefinition> _exportDefs3(ComposablePartDefinition part)
    {
        // Both exports share the part and the Accessors value and differ only in contract name and
        // type identity. Weight here is the float 1, unlike the double Weight in _exportDefs1, so
        // a consumer comparing weights sees two numeric types.
        return new ExportDefinition[2]
{ CachingStub0.CreateExportDefinition(part, StandardDictionaryGeneratorStub._3("ContractName", "NationalInstruments.Restricted.LabVIEW.Express.ProjectInitialization", "Metadata", StandardDictionaryGeneratorStub._2("Weight", 1f, "ExportTypeIdentity", "NationalInstruments.Restricted.LabVIEW.Express.ProjectInitialization"), "Accessors", 33554442)),
  CachingStub0.CreateExportDefinition(part, StandardDictionaryGeneratorStub._3("ContractName", "NationalInstruments.SourceModel.Envoys.IProjectInitialization", "Metadata", StandardDictionaryGeneratorStub._2("Weight", 1f, "ExportTypeIdentity", "NationalInstruments.SourceModel.Envoys.IProjectInitialization"), "Accessors", 33554442)) };
    }
}
/// <summary>
/// Each import's Accessors entry is a dictionary keyed "0" and "1". Each of these holds a
/// MetadataToken and a description of the declaring assembly, in the same
/// Location/TimeStamp/FullName shape as GetCatalogMetadata.
/// </summary>
internal static class ImportsDefinitions0
{
    internal static IEnumerable<ImportDefinition> _importDefs0(ComposablePartDefinition part)
    {
        // The first two imports set only contract and type identity. The third, for System.String,
        // adds ZeroOrMore cardinality and IsRecomposable true, so it is the only import here that
        // accepts any number of exports and may be refilled on recomposition.
        return new ImportDefinition[3]
{ CachingStub0.CreateImportDefinition(part, StandardDictionaryGeneratorStub._3("ContractName", "NationalInstruments.Composition.ICompositionHost", "RequiredTypeIdentity", "NationalInstruments.Composition.ICompositionHost", "Accessors", StandardDictionaryGeneratorStub._2("0", StandardDictionaryGeneratorStub._2("MetadataToken", 100696555, "Assembly", StandardDictionaryGeneratorStub._3("Location", "C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.PlatformFramework.dll", "TimeStamp", 636788874088524550L, "FullName", "NationalInstruments.PlatformFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d")), "1", StandardDictionaryGeneratorStub._2("MetadataToken", 100696556, "Assembly", StandardDictionaryGeneratorStub._3("Location", "C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.PlatformFramework.dll", "TimeStamp", 636788874088524550L, "FullName", "NationalInstruments.PlatformFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d"))))),
  CachingStub0.CreateImportDefinition(part, StandardDictionaryGeneratorStub._3("ContractName", "NationalInstruments.Shell.Launcher.Model.ILauncherPageFileSystem", "RequiredTypeIdentity", "NationalInstruments.Shell.Launcher.Model.ILauncherPageFileSystem", "Accessors", StandardDictionaryGeneratorStub._2("0", StandardDictionaryGeneratorStub._2("MetadataToken", 100696557, "Assembly", StandardDictionaryGeneratorStub._3("Location", "C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.PlatformFramework.dll", "TimeStamp", 636788874088524550L, "FullName", "NationalInstruments.PlatformFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d")), "1", StandardDictionaryGeneratorStub._2("MetadataToken", 100696558, "Assembly", StandardDictionaryGeneratorStub._3("Location", "C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.PlatformFramework.dll", "TimeStamp", 636788874088524550L, "FullName", "NationalInstruments.PlatformFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d"))))),
  CachingStub0.CreateImportDefinition(part, StandardDictionaryGeneratorStub._5("ContractName", "System.String", "RequiredTypeIdentity", "System.String", "Cardinality", global::System.ComponentModel.Composition.Primitives.ImportCardinality.ZeroOrMore, "IsRecomposable", true, "Accessors", StandardDictionaryGeneratorStub._2("0", StandardDictionaryGeneratorStub._2("MetadataToken", 100696559, "Assembly", StandardDictionaryGeneratorStub._3("Location", "C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.PlatformFramework.dll", "TimeStamp", 636788874088524550L, "FullName", "NationalInstruments.PlatformFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d")), "1", StandardDictionaryGeneratorStub._2("MetadataToken", 100696560, "Assembly", StandardDictionaryGeneratorStub._3("Location", "C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.PlatformFramework.dll", "TimeStamp", 636788874088524550L, "FullName", "NationalInstruments.PlatformFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d"))))) };
    }
    internal static IEnumerable<ImportDefinition> _importDefs1(ComposablePartDefinition part)
    {
        // Same contract as the first import of _importDefs0, but with its own pair of metadata
        // tokens.
        return new ImportDefinition[1] { CachingStub0.CreateImportDefinition(part, StandardDictionaryGeneratorStub._3("ContractName", "NationalInstruments.Composition.ICompositionHost", "RequiredTypeIdentity", "NationalInstruments.Composition.ICompositionHost", "Accessors", StandardDictionaryGeneratorStub._2("0", StandardDictionaryGeneratorStub._2("MetadataToken", 100695617, "Assembly", StandardDictionaryGeneratorStub._3("Location", "C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.PlatformFramework.dll", "TimeStamp", 636788874088524550L, "FullName", "NationalInstruments.PlatformFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d")), "1", StandardDictionaryGeneratorStub._2("MetadataToken", 100695618, "Assembly", StandardDictionaryGeneratorStub._3("Location", "C:\\Builds\\Binaries\\WPF\\Assemblies\\Distribution\\NationalInstruments.PlatformFramework.dll", "TimeStamp", 636788874088524550L, "FullName", "NationalInstruments.PlatformFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=2eaa5af0834e221d"))))) };
    }
}
/// <summary>
/// GetRootStub returns "0", the same value as CachingStub0.GetCatalogIdentifier, so changing one
/// without the other makes the two disagree.
/// </summary>
public static class EntryPoint
{
    public static string GetRootStub()
    {
        return "0";
    }
}
