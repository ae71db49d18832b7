// The host's part, which the MEF caching runtime plays in real use and no registry serves: it
// finds the stub class that the root stub names, assigns its three factories with MEF's own
// definition classes, and prints the catalog, or the parts that export one contract.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.ReflectionModel;
using System.Linq;
using System.Reflection;

/// <summary>
/// Binds a generated cache class to MEF's reflection model and prints what it holds. Load finds the
/// class by the root id, stores the catalog's assembly entry in a shared static field, and fills
/// the class's three factory fields with the private factories below. Those factories turn cached
/// dictionaries into export, import and part definitions, and they resolve metadata tokens through
/// Resolve. Parts calls the function pointers that the index lists for each contract. Load must run
/// before Parts or any factory, because the factories read catalogAssembly.
/// </summary>
public static unsafe class Host
{
    /// <summary>
    /// Set by Load from the metadata's "Assembly" entry. It stays null until then, and the export
    /// and part-type tokens are resolved against the assembly it names.
    /// </summary>
    static IDictionary<string, object> catalogAssembly;

    /// <summary>
    /// Finds the stub class by the root stub's name ("CachingStub" + id), assigns its three
    /// factories from the methods of the same names below, and returns the class.
    /// </summary>
    public static Type Load()
    {
        // The true argument makes GetType throw rather than return null when no class has that
        // name, so a mismatched id fails here and not at the first member lookup.
        Type stub = typeof(EntryPoint).Assembly.GetType("CachingStub" + EntryPoint.GetRootStub(), true);
        catalogAssembly = (IDictionary<string, object>)CatalogMetadata(stub)["Assembly"];
        // Each name serves twice: once as a public static field on the stub class and once as a
        // private static method here. CreateDelegate throws if a method's signature does not fit
        // its field's delegate type.
        foreach (string name in new[] { nameof(ExportDefinitionFactory), nameof(ImportDefinitionFactory), nameof(PartDefinitionFactory) })
        {
            FieldInfo field = stub.GetField(name);
            field.SetValue(null, Delegate.CreateDelegate(field.FieldType, typeof(Host).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static)));
        }
        return stub;
    }

    public static IDictionary<string, object> CatalogMetadata(Type stub) =>
        (IDictionary<string, object>)stub.GetMethod("GetCatalogMetadata").Invoke(null, null);

    public static IDictionary<string, IEnumerable<IntPtr>> CatalogIndex(Type stub) =>
        (IDictionary<string, IEnumerable<IntPtr>>)stub.GetMethod("GetCatalogIndex").Invoke(null, null);

    /// <summary>Calls each part-definition pointer of an index entry.</summary>
    public static List<ComposablePartDefinition> Parts(IEnumerable<IntPtr> pointers)
    {
        var parts = new List<ComposablePartDefinition>();
        foreach (IntPtr pointer in pointers)
        {
            // Each pointer is called as a managed function pointer that takes no arguments. The
            // generated code it runs builds one part through the factory fields Load assigned. An
            // empty sequence gives an empty list.
            parts.Add(((delegate*<ComposablePartDefinition>)pointer)());
        }
        return parts;
    }

    /// <summary>
    /// The exported member is the part type itself, resolved from the token in data["Accessors"].
    /// The member and the metadata are only read when MEF first asks for them, so a bad token shows
    /// up then, not here.
    /// </summary>
    static ExportDefinition ExportDefinitionFactory(ComposablePartDefinition part, IDictionary<string, object> data) =>
        ReflectionModelServices.CreateExportDefinition(
            new LazyMemberInfo(MemberTypes.TypeInfo, () => new[] { Resolve(catalogAssembly, data["Accessors"]) }),
            (string)data["ContractName"],
            new Lazy<IDictionary<string, object>>(() => (IDictionary<string, object>)data["Metadata"]),
            null);

    // The imports are properties: their Accessors map "0" and "1" to the getter's and setter's
    // token, each in its own assembly.
    static ImportDefinition ImportDefinitionFactory(ComposablePartDefinition part, IDictionary<string, object> data) =>
        ReflectionModelServices.CreateImportDefinition(
            new LazyMemberInfo(MemberTypes.Property, () => ((IDictionary<string, object>)data["Accessors"]).Values
                .Cast<IDictionary<string, object>>().Select(accessor => Resolve((IDictionary<string, object>)accessor["Assembly"], accessor["MetadataToken"])).ToArray()),
            (string)data["ContractName"],
            (string)data["RequiredTypeIdentity"],
            Enumerable.Empty<KeyValuePair<string, Type>>(),
            data.TryGetValue("Cardinality", out object cardinality) ? (ImportCardinality)cardinality : ImportCardinality.ExactlyOne,
            data.TryGetValue("IsRecomposable", out object recomposable) && (bool)recomposable,
            CreationPolicy.Any,
            null);

    static ComposablePartDefinition PartDefinitionFactory(IDictionary<string, object> data,
        Func<ComposablePartDefinition, IEnumerable<ImportDefinition>> imports, Func<ComposablePartDefinition, IEnumerable<ExportDefinition>> exports)
    {
        // Declared before the call so the lambdas below can capture it. They only run after
        // CreatePartDefinition returns, when the variable holds the finished part that they pass
        // to the import and export callbacks.
        ComposablePartDefinition part = null;
        // A null imports or exports callback gives an empty list, a missing "Metadata" entry gives
        // null, and a missing "IsDisposalRequired" counts as false.
        part = ReflectionModelServices.CreatePartDefinition(
            new Lazy<Type>(() => (Type)Resolve(catalogAssembly, data["PartType"])),
            data.TryGetValue("IsDisposalRequired", out object disposal) && (bool)disposal,
            new Lazy<IEnumerable<ImportDefinition>>(() => imports?.Invoke(part) ?? Enumerable.Empty<ImportDefinition>()),
            new Lazy<IEnumerable<ExportDefinition>>(() => exports?.Invoke(part) ?? Enumerable.Empty<ExportDefinition>()),
            new Lazy<IDictionary<string, object>>(() => data.TryGetValue("Metadata", out object metadata) ? (IDictionary<string, object>)metadata : null),
            null);
        return part;
    }

    // Resolves a metadata token against the assembly that a cache entry names.
    static MemberInfo Resolve(IDictionary<string, object> assembly, object token) =>
        Assembly.Load((string)assembly["FullName"]).ManifestModule.ResolveMember((int)token);

    public static void Main(string[] args)
    {
        Type stub = Load();
        IDictionary<string, object> catalog = CatalogMetadata(stub);
        Console.WriteLine($"Catalog {stub.GetMethod("GetCatalogIdentifier").Invoke(null, null)} for {catalogAssembly["FullName"]}");
        Console.WriteLine($"  location: {catalogAssembly["Location"]}");
        Console.WriteLine($"  timestamp: {catalogAssembly["TimeStamp"]}");
        Console.WriteLine($"  catalog type: {catalog["System.ComponentModel.Composition.Caching.CatalogType"]}");
        IDictionary<string, IEnumerable<IntPtr>> index = CatalogIndex(stub);
        // With no arguments every contract in the index is listed; otherwise only args[0] is
        // looked up and any further arguments are ignored.
        foreach (string contract in args.Length == 0 ? index.Keys : args.Take(1))
        {
            if (!index.TryGetValue(contract, out IEnumerable<IntPtr> pointers))
            {
                Console.WriteLine($"No part exports {contract}.");
                continue;
            }
            Console.WriteLine($"Contract {contract}");
            foreach (ComposablePartDefinition part in Parts(pointers))
            {
                Console.WriteLine($"  part, disposal required: {ReflectionModelServices.IsDisposalRequired(part)}");
                Console.WriteLine($"    metadata: {Text(part.Metadata)}");
                // Reading ExportDefinitions and ImportDefinitions here is what first runs the lazy
                // lists built in PartDefinitionFactory, and through them the export and import
                // factories.
                foreach (ExportDefinition export in part.ExportDefinitions)
                {
                    Console.WriteLine($"    export {export.ContractName}: {Text(export.Metadata)}");
                }
                // The cast holds because ImportDefinitionFactory yields contract-based imports; a
                // missing "Cardinality" prints as ExactlyOne and a missing "IsRecomposable" as
                // false.
                foreach (ContractBasedImportDefinition import in part.ImportDefinitions)
                {
                    Console.WriteLine($"    import {import.ContractName}: requires {import.RequiredTypeIdentity}, {import.Cardinality}, recomposable: {import.IsRecomposable}");
                }
            }
        }
    }

    /// <summary>
    /// Empty metadata prints as "none". Each entry also shows its runtime type name, blank for a
    /// null value, so a float weight and a double weight can be told apart.
    /// </summary>
    static string Text(IDictionary<string, object> metadata) =>
        metadata.Count == 0 ? "none" : string.Join(", ", metadata.Select(entry => $"{entry.Key} = {entry.Value} ({entry.Value?.GetType().Name})"));
}
