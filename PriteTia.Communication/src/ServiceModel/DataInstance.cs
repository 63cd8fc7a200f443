/*
 * Holds the name and optional attribute values of one data entry read from XML, copying each
 * attribute only when it is present.
 */
using System.Xml;
using JetBrains.Annotations;

namespace PriteTia.Communication.ServiceModel
{
  [PublicAPI]
  public class DataInstance
  {
    public DataInstance(string name, [CanBeNull] XmlAttribute type, [CanBeNull] XmlAttribute niceName,
      [CanBeNull] XmlAttribute isPropertyState)
    {
      Name = name;

      if (type != null)
        Type = type.Value;

      if (niceName != null)
        NiceName = niceName.Value;

      // A missing attribute marks the instance stateless. A present one sets IsPropertyState only
      // if it parses, so "yes" leaves both flags false while "True" sets IsPropertyState.
      if (isPropertyState == null)
      {
        IsStateless = true;
      }
      else
      {
        if (bool.TryParse(isPropertyState.Value, out var boolValue))
          IsPropertyState = boolValue;
      }
    }

    public string Name { get; }

    [CanBeNull]
    public string NiceName { get; }

    [CanBeNull]
    public string Type { get; }

    public bool IsPropertyState { get; }

    public bool IsStateless { get; }
  }
}
