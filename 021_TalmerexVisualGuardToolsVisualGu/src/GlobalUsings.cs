// Keys names the Windows Forms keys throughout the console; the runtime's keyboard shortcuts
// (Talmerex.VisualGuard.Security.Common.Keys) are named in full where they are read.
global using Keys = System.Windows.Forms.Keys;
