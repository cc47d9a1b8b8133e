/*
 * A Unity property attribute that carries an asset type and a root path; the parameterless form
 * uses UnityEngine.Object and an empty root path.
 */
using System;
using UnityEngine;

namespace BRITEVEX.Core.Unity {
  public class ResourcesPathAttribute : PropertyAttribute {
    public
    ResourcesPathAttribute()
      : this(typeof(UnityEngine.Object), string.Empty) {
    }

    public
    ResourcesPathAttribute(Type assetType, string rootPath = "") {
      AssetType = assetType;
      RootPath = rootPath;
    }
    
    public Type AssetType { get; private set; }
    public string RootPath { get; private set; }
  }
}
