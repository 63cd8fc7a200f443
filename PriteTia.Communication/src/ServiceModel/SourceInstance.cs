/*
 * Holds the name, optional type and nice-name attribute values, and the value list of one source
 * entry read from XML.
 */
using System.Collections.Generic;
using System.Xml;
using JetBrains.Annotations;

namespace PriteTia.Communication.ServiceModel
{
  [PublicAPI]
  public class SourceInstance
  {
    public SourceInstance(string name, [CanBeNull] XmlAttribute type, [CanBeNull] XmlAttribute niceName,
      [NotNull] IEnumerable<string> values)
    {
      Name = name;

      if (type != null)
        Type = type.Value;

      if (niceName != null)
        NiceName = niceName.Value;

      // The sequence is stored as given, not copied, so a lazy one is enumerated again on each
      // read.
      Values = values;
    }

    public string Name { get; }

    [CanBeNull]
    public string Type { get; }

    [CanBeNull]
    public string NiceName { get; }

    [NotNull]
    public IEnumerable<string> Values { get; }
  }
}
