// Namespaces that the first commit's files import but take nothing from; declaring them (even
// empty) lets those using directives resolve.
namespace com.calnodex.AdvRtMonitor.exceptions { }
namespace com.calnodex.AdvRtMonitor.scripts { }
namespace com.calnodex.AdvRtMonitor.utils { }
namespace com.calnodex.AdvRtMonitor.views.activex { }
namespace com.calnodex.AdvRtMonitor.views.docs { }
namespace com.calnodex.AdvRtMonitor.views.widgets { }
namespace com.calnodex.AdvRtMonitor.model.devices.camera { }
namespace com.calnodex.AdvRtMonitor.model.measurement { }
