/*
 * Windows Forms dialog that hosts a WPF element through an ElementHost filling the whole form. Any
 * assigned view is wrapped in a Grid before becoming the host's child. The caption is applied only
 * when the form is shown, after Shown subscribers are called. The form sizes itself to its
 * content, is centered on screen, and has no icon or taskbar entry.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Enterprise.Common;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
  public class WindowsFormHostingWpfView : Form
  {
    /// <summary>
    /// The caption stays null on this path, so the title is reset when the form is shown.
    /// </summary>
    public WindowsFormHostingWpfView()
    {
      InitializeComponent();
    }

    public WindowsFormHostingWpfView(string caption)
    {
      AdvancedGuard.CheckValuesNotNull(new { caption });
      _caption = caption;
      InitializeComponent();
    }

    public UIElement View
    {
      set
      {
        Guard.CheckNotNull(value, "View");
        _elementHost.Child = WrapViewIntoProperScreenPositioningHelpingUiElement(value);
      }
    }

    /// <summary>
    /// This declaration hides the inherited Form.Shown. Handlers added through this type get a
    /// parameterless callback from OnShown, which runs before base.OnShown raises the inherited
    /// event.
    /// </summary>
    public event Action Shown
    {
      add
      {
        _shown += value;
      }
      remove
      {
        _shown -= value;
      }
    }

    protected override void OnShown(EventArgs eventArgs)
    {
      // Subscribers run before the title is set, and both happen before base Shown handlers.
      _shown();
      Text = _caption;
      base.OnShown(eventArgs);
    }

    private static UIElement WrapViewIntoProperScreenPositioningHelpingUiElement(UIElement view)
    {
      // This special helping element is necessary to properly position child UIElement on WPF screen, so it
      // takes the whole parent WPF window screen.
      return new Grid { Children = { view } };
    }

    protected override void Dispose(bool disposing)
    {
      // components is not assigned in InitializeComponent, so it stays null there and this check
      // skips its disposal.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the ElementHost and sets the form's fixed-dialog, auto-sizing layout; both
    /// constructors call it after storing the caption.
    /// </summary>
    private void InitializeComponent()
    {
      _elementHost = new ElementHost();
      SuspendLayout();
      // 
      // _elementHost
      // 
      _elementHost.AutoSize = true;
      _elementHost.BackColorTransparent = true;
      _elementHost.Dock = DockStyle.Fill;
      _elementHost.Location = new System.Drawing.Point(0, 0);
      _elementHost.Name = "_elementHost";
      _elementHost.Size = new System.Drawing.Size(126, 61);
      _elementHost.TabIndex = 0;
      _elementHost.Text = "_elementHost";
      // 
      // WindowsFormHostingWpfView
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      AutoSize = true;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;
      ClientSize = new System.Drawing.Size(126, 61);
      Controls.Add(_elementHost);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "WindowsFormHostingWpfView";
      ShowIcon = false;
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      Text = string.Empty;
      StartPosition = FormStartPosition.CenterScreen;
      ResumeLayout(false);
      PerformLayout();
    }

    private readonly string _caption;
    private IContainer components;
    private ElementHost _elementHost;
    private Action _shown = Enterprise.Common.Actions.DoNothing;
  }
}
