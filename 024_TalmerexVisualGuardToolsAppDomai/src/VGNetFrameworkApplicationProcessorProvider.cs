using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor;
using Talmerex.VisualGuard.Security.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Action;

namespace Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader
{
  [Serializable]
  public sealed class VGNetFrameworkApplicationProcessorProvider : VGIApplicationProcessorProvider
  {
    /// <summary>
    /// True if the last call for types show only the default types
    /// </summary>
    private bool _lastShowOnlyDefault;

    /// <summary>
    /// Cache containing the types
    /// Must be serializable
    /// </summary>
    private List<Type> _cacheTypes;

    /// <summary>
    /// Cache containing the types
    /// </summary>
    private List<Type> CacheTypes
    {
      get
      {
        // Filled lazily with the filter from the last GetTypes call, which starts out false.
        if (_cacheTypes == null)
        {
          try
          {
            Type[] types = VGSecurityAction.GetSupportedTypes(this._lastShowOnlyDefault);
            this._cacheTypes = new List<Type>(types);
          }
          catch (Exception ex)
          {
            VGTrace.TraceException(ex);

            // On failure the field stays null, so the next read retries, and the empty list handed
            // back is not cached.
            return new List<Type>();
          }
        }

        return _cacheTypes;
      }
    }

    #region IApplicationProcessorProvider Members

    /// <summary>
    /// Gets the type of the provider.
    /// </summary>
    /// <value>The type of the provider.</value>
    public VGApplicationProcessorProviderType Type
    {
      get
      {
        return VGApplicationProcessorProviderType.NetFrameworkDomain;
      }
    }

    #endregion IApplicationProcessorProvider Members

    /// <summary>
    /// Obtains the Types associated witht the project
    /// </summary>
    /// <returns></returns>
    public List<VGActionTransferTypeDetails> GetTypes(bool isSupportedOnly)
    {
      // Recorded before the lookup, so the lazy cache follows this filter even if the lookup below
      // fails.
      _lastShowOnlyDefault = isSupportedOnly;
      Type[] types = null;

      try
      {
        types = VGSecurityAction.GetSupportedTypes(isSupportedOnly);
      }
      catch (Exception ex)
      {
        VGTrace.TraceException(ex);

        return new List<VGActionTransferTypeDetails>();
      }

      // Replaces the cache so CacheTypes matches the list returned here.
      _cacheTypes = new List<Type>(types);

      Dictionary<string, VGActionTransferTypeDetails> dictResult = new Dictionary<string, VGActionTransferTypeDetails>();
      VGActionTransferTypeDetails typeDetails = null;

      // Sorting by short name means that among types sharing a full name, the first in that order
      // is the one kept.
      foreach (Type type in types.OrderBy(x => x.Name))
      {
        typeDetails = new VGActionTransferTypeDetails();
        typeDetails.AssemblyName = type.Assembly.FullName;
        typeDetails.Namespace = type.Namespace;
        typeDetails.TypeName = type.Name;
        typeDetails.TypeFullName = type.FullName;
        typeDetails.TypeAssemblyQualifiedName = type.AssemblyQualifiedName;
        typeDetails.AssemblyLocation = type.Assembly.Location;

        if (type.BaseType != null)
        {
          // Stored as full name, a comma, then the namespace, rather than as an assembly-qualified
          // name.
          typeDetails.BaseTypeFullName = string.Format("{0},{1}", type.BaseType.FullName, type.BaseType.Namespace);
        }

        string strKey = typeDetails.TypeFullName;

        // Full names can repeat across assemblies; only the first is kept, so the result holds one
        // entry per full name.
        if (!dictResult.ContainsKey(strKey))
        {
          dictResult.Add(strKey, typeDetails);
        }
      }

      // Values come back in insertion order, which here is the sort by short name.
      return dictResult.Values.ToList();
    }

    /// <summary>
    /// Gets the type events.
    /// </summary>
    /// <param name="args">The args.</param>
    /// <returns></returns>
    public List<VGActionTransferMemberDetails> GetEvents(VGApplicationProcessorProviderArgs args)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the events from field.
    /// </summary>
    /// <returns></returns>
    public List<VGActionTransferMemberDetails> GetEventsFromField(VGApplicationProcessorProviderArgs args)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the type fields.
    /// </summary>
    /// <param name="args">The args.</param>
    /// <returns></returns>
    public List<VGActionTransferMemberDetails> GetFields(VGApplicationProcessorProviderArgs args)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the type properties.
    /// </summary>
    /// <param name="args">The args.</param>
    /// <returns></returns>
    public List<VGActionTransferMemberDetails> GetProperties(VGApplicationProcessorProviderArgs args)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// Gets the type of the language of the type.
    /// </summary>
    /// <returns></returns>
    public string GetLanguageType()
    {
      throw new NotImplementedException();
    }

    public string GetApplicationName()
    {
      string strAppName = string.Empty;

      // Try to read the VGApplicationName
      AppDomain domain = AppDomain.CurrentDomain;

      if (domain != null)
      {
        // Set on the domain by whoever created it; a value that is missing or not a string becomes
        // null.
        strAppName = (domain.GetData("VGApplicationName")) as string;

        if (!string.IsNullOrEmpty(strAppName))
        {
          return strAppName;
        }
      }

      // Used when the domain carries no name or an empty one.
      return "Application";
    }

    #region Implementation of IApplicationProcessorProvider
    public IDictionary<string, string> GetSecurityActionList()
    {
      // Always a new, empty dictionary.
      return new Dictionary<string, string>();
    }

    /// <summary>
    /// Gets the current selected type.
    /// </summary>
    /// <param name="args">The list of needed parameters.</param>
    /// <returns>Returns the type.</returns>
    public VGActionTransferTypeDetails GetSelectedType(VGApplicationProcessorProviderArgs args)
    {
      throw new NotImplementedException();
    }
    #endregion
  }
}
