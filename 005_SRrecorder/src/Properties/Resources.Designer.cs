using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace SRrecorder.Properties
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (object.ReferenceEquals(SRrecorder.Properties.Resources.resourceMan, null))
          SRrecorder.Properties.Resources.resourceMan = new ResourceManager("SRrecorder.Properties.Resources", typeof (SRrecorder.Properties.Resources).Assembly);
        return SRrecorder.Properties.Resources.resourceMan;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
      get
      {
        return SRrecorder.Properties.Resources.resourceCulture;
      }
      set
      {
        SRrecorder.Properties.Resources.resourceCulture = value;
      }
    }
  }
}
