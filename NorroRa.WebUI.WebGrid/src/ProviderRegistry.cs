using System;
using System.Collections;
using NorroRa.WebUI.WebGrid;

/// <summary>
/// Registry of providers that resolve queried objects.
/// </summary>
internal class ProviderRegistry
{
    /// <summary>
    /// Static, so every registration is shared across the whole AppDomain; none of the members take
    /// a lock.
    /// </summary>
    private static ArrayList providers;	//Instances
    // helper variables: avoid (re)init 
    [ThreadStatic]
    private static IDataSourceProvider currentProvider; // the current interface implementer
    [ThreadStatic]
    private static object currentObject; // the current queried object

    static ProviderRegistry()
    {
        providers = new ArrayList();
        // DataSetConverter is registered first and therefore wins over any provider added later
        // that accepts the same object.
        providers.Add(new DataSetConverter());
    }

    internal static object ResolveValue(object value)
    {
        // The object travels to FindProvider through the per-thread static field, so concurrent
        // calls on other threads do not see this query.
        currentObject = value;
        object result = null;
        if (FindProvider())
            result = currentProvider.ResolveDataSet(currentObject);
        return result;
    }

    //CanProcess()
    internal static bool FindProvider()
    {
        bool result = false;
        // After a failed search currentProvider is left at the last provider tried, not null; only
        // the return value tells success.
        currentProvider = null;
        foreach (object s in providers)
        {
            currentProvider = (IDataSourceProvider)s;
            if (currentProvider.CanResolve(currentObject))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    //CanProcess(object)
    internal static bool FindProvider(object value)
    {
        currentObject = value;
        bool result = false;
        currentProvider = null;
        foreach (object s in providers)
        {
            currentProvider = (IDataSourceProvider)s;
            if (currentProvider.CanResolve(currentObject))
            {
                result = true;
                break;
            }
        }
        // This overload only probes: the queried object is cleared afterwards, but currentProvider
        // keeps the match.
        currentObject = null;
        return result;
    }

    /// <summary>
    /// Returns the index at which the provider was added; duplicates are not rejected.
    /// </summary>
    internal static int AddProvider(IDataSourceProvider provider)
    {
        return providers.Add(provider);
    }

    internal static void RemoveProvider(IDataSourceProvider provider)
    {
        providers.Remove(provider);
    }

    internal static void ClearProviders()
    {
        providers.Clear();
    }

    internal static bool ContainsProvider(IDataSourceProvider provider)
    {
        return providers.Contains(provider);
    }

    internal static Array GetProviders()
    {
        return providers.ToArray();
    }
}
