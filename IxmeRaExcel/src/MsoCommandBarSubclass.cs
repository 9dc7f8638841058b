namespace IxmeRa.Excel
{
  using System;
  using System.Windows.Forms;
  using IxmeRa.Stdlib;
  using System.Drawing;

  /// <summary>
  /// A <see cref="NativeWindow"/> application observer for <see cref="TaskPane"/>.
  /// </summary>
  public class MsoCommandBarSubclass : NativeWindow
  {
    /// <summary>
    /// The observed taskpane.
    /// </summary>
    private TaskPane _taskpane;

    /// <summary>
    /// Creates the main subclass window observer.
    /// </summary>
    /// <param name="taskpane">The taskpane instance.</param>
    public MsoCommandBarSubclass(TaskPane taskpane)
    {
      _taskpane = taskpane;
    }

    //----------------------------------------------

    /// <summary>
    /// Invalidtates the commandbar area.
    /// </summary>
    public void Invalidate()
    {
      W32.User.RedrawWindow(this.Handle, IntPtr.Zero, IntPtr.Zero, (uint)(W32.User.RDW_INVALIDATE | W32.User.RDW_ERASE | W32.User.RDW_UPDATENOW));
    }

    /// <summary>
    /// Window proc - render a fake caption bar.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      // Mouse clicks on the close glyph are handled here; painting and activation only trigger
      // repainting and drawing of the icon.
      switch (m.Msg)
      {
        case W32.User.WM_LBUTTONDOWN:
        case W32.User.WM_LBUTTONUP:
        {
          // This is a hack, we assume the close and option button does not change
          // So we have a fixed area that will then trigger the hook
          var pt = m.LParam.ToPoint();
          var width = Width;

          // Only clicks between rows 3 and 19 of the bar count; clicks elsewhere fall through to
          // the default handling.
          if (pt.Y >= 3 && pt.Y <= 19)
          {
            // The close hit area spans 16 pixels ending 4 pixels from the right edge, e.g. a width
            // of 300 gives columns 280 to 296.
            if (pt.X >= width - 20 && pt.X <= width - 4)
            {
              // The close is deferred to the UI thread and runs on the button-up message only, so
              // one click closes once.
              if (m.Msg == W32.User.WM_LBUTTONUP)
                ApplicationBase.Instance.InvokeUIThread(() =>
                {
                  _taskpane.Close();
                });
              return;
            }
            else if (pt.X >= width - 38 && pt.X <= width - 22)
            {
              // Clicks on the option button area are swallowed so the native bar never sees them.
              return;
            }
          }

          base.WndProc(ref m);
          break;
        }
        case W32.User.WM_MOUSEACTIVATE:
          base.WndProc(ref m);
          // Activation can leave the bar partly drawn, so it is forced to repaint at once, which
          // also redraws the icon.
          Invalidate();
          break;
        case W32.User.WM_PAINT:
          // The native paint runs first so the icon is drawn on top of the finished bar.
          base.WndProc(ref m);

          // Render icon
          using (Graphics gc = Graphics.FromHwnd(Handle))
            gc.DrawImageUnscaled(Properties.Resources.IxmeRaGlyph, 6, 3);

          break;
        default:
          base.WndProc(ref m);
          break;
      }
    }

    //----------------------------------------------

    /// <summary>
    /// Gets the width of the commandbar
    /// </summary>
    private int Width
    {
      get
      {
        W32.RECT rect = new W32.RECT();
        // Width comes from the window rectangle in screen coordinates; only the difference is
        // used, so position does not matter.
        W32.User.GetWindowRect(Handle, ref rect);
        return rect.Right - rect.Left;
      }
    }
  }
}
