// Plug-in libraries that can't be had. PlotHelper, AboutDialog2, QuadValidator and
// ExpressionEditorForm import these namespaces but use nothing from them; declaring the
// namespaces, empty, lets those using directives resolve.
namespace VisualNet.PlugIn { }
namespace VisualNet.PlugIn.ColorStyleX { }
namespace VisualNet.PlugIn.GeoX { }
namespace VisualNet.PlugIn.OpenGLGraphX { }
namespace VisualNet.PlugIn.ZedGraphX { }
namespace visualNet { }
