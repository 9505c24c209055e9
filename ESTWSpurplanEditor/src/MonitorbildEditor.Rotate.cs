/*
 * Keeps the monitor-image editor form's symbols in step with user actions: it forces a redraw of
 * the child controls, handles keyboard selection, nudging and connection-point deletion, and
 * rotates one element both in the ESTW data and on screen. Rotate first writes the new angle as a
 * string into the matching group entry of the current monitor image in Form1.m_estwRoot, picking
 * the collection by ID prefix and suffix. It then sets RotationAngle on the layered controls of
 * m_extctrl that carry that name. UpdateEstwSymbols and Rotate both remove the cross cursor and
 * bracket their redraw work with an increment and a matching decrement of UpdateRunning. Keyboard
 * moves and deletes act on m_SelectedObjects, which Ctrl+A fills from the controls layered in
 * top-level LayerControls.
 */
namespace ESTWSpurplanEditor
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using ESTW;
  using ESTW.ClientServerInterfaces.ESTWClient;

  /// <summary>
  /// Monitorbildeditor
  /// </summary>
  public partial class MonitorbildEditor : Form, IMonitorbildEditor
  {
    /// <summary>
    /// ESTW-Bildelemente neu erzeugen
    /// </summary>
    public void UpdateEstwSymbols()
    {
      // Drops the cross cursor before redrawing, then raises UpdateRunning; the decrement at the
      // end returns the counter to its earlier value, since no path returns in between.
      RemoveCrossCursor();
      UpdateRunning++;

      // Gitter zeichnen ausschalten
      var showGridBefore = ShowGrid;
      // The grid is switched off while the redraw requests are issued and then set back to its
      // previous value, so the caller's grid setting survives.
      ShowGrid = false;
      
      if (m_extctrl != null)
      {
        // Shifts m_extctrl one pixel right and straight back, so it ends at its original position
        // after two location changes, and then invalidates it.
        var p = m_extctrl.Location;
        p.X++;
        m_extctrl.Location = p;
        p.X--;
        m_extctrl.Location = p;
        m_extctrl.Invalidate();
      }

      // Walks the form's controls from last to first. LayerControl instances are skipped here,
      // other UiBase controls are invalidated on their own, and every other control is invalidated
      // together with its children.
      for (var i = Controls.Count - 1; i >= 0; i--)
      {
        if (Controls[i] is UiBase uibase)
        {
          switch (uibase)
          {
            case LayerControl layerctrl:
              {
                continue;
              }

            default:
              {
                uibase.Invalidate();
                break;
              }
          }
        }
        else
        {
          Controls[i].Invalidate(true);
        }
      }

      // Gitter wieder anschalten, falls es ursprünglich an war
      ShowGrid = showGridBefore;

      UpdateRunning--;
    }

    /// <summary>
    /// Taste gedrückt
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MonitorbildEditor_KeyDown(object sender, KeyEventArgs e)
    {
      // Records whether Ctrl is held on every key press and marks every key as handled, including
      // keys that none of the branches below act on.
      m_bControlTaste = e.Control;
      e.Handled = true;
      if (e.KeyCode == Keys.A && e.Control)
      {
        // Ctrl+A rebuilds the selection from scratch and resets both connection-point indices to
        // -1, so a later Delete has no connection point to act on.
        var count = Controls.Count;
        if (count > 0)
        {
          m_SelectedObjects.Clear();
          m_iConnectionPointIndex = new int[] { -1, -1 };
          for (var iCnt1 = 0; iCnt1 < count; iCnt1++)
          {
            // Only controls layered inside a top-level LayerControl are selected. Controls sitting
            // directly on the form and nested LayerControls are left out, and nested layers are
            // not searched.
            if (this.Controls[iCnt1] is LayerControl layerctrl)
            {
              var ctrl = layerctrl;
              var layerControlCount = ctrl.LayerControlCount;
              for (var iCnt2 = 0; iCnt2 < layerControlCount; iCnt2++)
              {
                var uibase = ctrl.GetLayeredControl(iCnt2);
                if (uibase is LayerControl)
                {
                  continue;
                }

                m_SelectedObjects.Add(uibase);
              }
            }
          }
          // UpdateSelections is called once, with null, after the whole list is built.
          UpdateSelections(null);
        }
      }
      else if(e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
      {
        // Arrow keys move every selected object by one pixel, or by ten with Shift held; for
        // example, Shift+Left gives offsets (-10, 0).
        var count = m_SelectedObjects.Count;
        if (count > 0)
        {
          var iOffsetX = 0;
          var iOffsetY = 0;
          if (e.KeyCode == Keys.Up)
          {
            iOffsetY = e.Shift ? -10 : -1;
          }
          else if (e.KeyCode == Keys.Down)
          {
            iOffsetY = e.Shift ? 10 : 1;
          }
          else if (e.KeyCode == Keys.Right)
          {
            iOffsetX = e.Shift ? 10 : 1;
          }
          else if (e.KeyCode == Keys.Left)
          {
            iOffsetX = e.Shift ? -10 : -1;
          }

          // Einstellungen für horizontales/vertikales Verschieben beachten
          if (m_Toolbox.IsNurHorizontalBewegungErlaubt)
          {
            // Toolbox restrictions zero the forbidden axis after the offset is chosen. With both
            // restrictions on, MoveObj is still called for each object, but with (0, 0).
            iOffsetY = 0;
          }

          if (m_Toolbox.IsNurVertikalBewegungErlaubt)
          {
            iOffsetX = 0;
          }

          for (var iCnt = 0; iCnt < count; iCnt++)
          {
            // Each selected entry is cast to UiBase and moved by its Name, so MoveObj locates the
            // object by name, not by reference.
            var uibase = (UiBase)SelectedObjects[iCnt];
            string name = uibase.Name;
            MoveObj(iOffsetX, iOffsetY, name);
          }
        }
      }
      else if(e.KeyCode == Keys.Delete)
      {
        // Delete only acts when one or two objects are selected and a connection point has been
        // chosen. It passes the first selected object's name, the first stored index, true and an
        // empty point to ChangeConnectionPoint.
        if ((m_SelectedObjects.Count == 1 || m_SelectedObjects.Count == 2) && m_iConnectionPointIndex[0] != -1)
        {
          var baseControl = (UiBase)m_SelectedObjects[0];
          ChangeConnectionPoint(baseControl.Name, m_iConnectionPointIndex[0], true, PointF.Empty);
        }
      }
    }

    /// <summary>
    /// Objekt drehen
    /// </summary>
    /// <param name="drehwinkel">Drehwinkel</param>
    /// <param name="strId">ESTW-ID des Objektes</param>
    public void Rotate(int drehwinkel, string strId)
    {
      // The ESTW data is flagged as changed before any lookup, so it stays flagged even when no
      // element is found.
      Form1.EstwChanged = true;

      var itemindex = -1;
      // Only monitor images whose ID starts with LB or BB are looked up, both through
      // FindBerueLupenbild. For any other ID, or a negative index, the method returns before
      // either the data or the on-screen control is rotated.
      if(MonitorbildID.StartsWith("LB"))
      {
        itemindex = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
      }
      else if(MonitorbildID.StartsWith("BB"))
      {
        itemindex = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
      }

      if(itemindex < 0)
      {
        return;
      }

      ESTWRootMonitorbild objBild;

      objBild = Form1.m_estwRoot.AllMonitorbilder[itemindex];
      
      int Zahl1;

      // The branch is chosen by ID prefix and suffix, and order matters: the ZFM and FUEM suffix
      // checks precede the plain ST, BLG and F checks, and ST and SM precede S. A branch is only
      // taken when its collection is non-null, otherwise the chain falls through; so SM4 reaches
      // the signal groups when Schaltmittelgruppen is null, and ST7ZFM with no ZFM array is
      // searched among Streckengruppen under its full ID.
      if (strId.StartsWith("PB") && objBild.Prellbockgruppen != null)
      {
        var zahl = objBild.Prellbockgruppen.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.Prellbockgruppen[i].Ref == strId)
          {
            // Each search stops at the first entry whose Ref matches, and the angle is stored as
            // its decimal string, so 90 becomes "90". An ID with no matching entry leaves the data
            // unchanged.
            objBild.Prellbockgruppen[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("BUE") && objBild.Bahnuebergangsgruppen != null)
      {
        var zahl = objBild.Bahnuebergangsgruppen.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.Bahnuebergangsgruppen[i].Ref == strId)
          {
            objBild.Bahnuebergangsgruppen[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("ZN") && objBild.ZNMerkschildfelder != null)
      {
        var zahl = objBild.ZNMerkschildfelder.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.ZNMerkschildfelder[i].Ref == strId)
          {
            objBild.ZNMerkschildfelder[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("ST") && strId.EndsWith("ZFM") && objBild.ZFM != null)
      {
        // The suffix is removed with Replace, which drops every occurrence, so ST12ZFM is matched
        // as ST12 against the ZFM entries.
        var strId2 = strId.Replace("ZFM", "");
        var zahl = objBild.ZFM.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.ZFM[i].Ref == strId2)
          {
            objBild.ZFM[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("ST") && strId.EndsWith("FUEM") && objBild.FUEM != null)
      {
        var strId2 = strId.Replace("FUEM", "");
        var zahl = objBild.FUEM.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.FUEM[i].Ref == strId2)
          {
            objBild.FUEM[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("ST") && objBild.Streckengruppen != null)
      {
        var zahl = objBild.Streckengruppen.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.Streckengruppen[i].Ref == strId)
          {
            objBild.Streckengruppen[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("BLG") && strId.EndsWith("ZFM") && objBild.ZFM != null)
      {
        var strId2 = strId.Replace("ZFM", "");
        var zahl = objBild.ZFM.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.ZFM[i].Ref == strId2)
          {
            objBild.ZFM[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("BLG") && objBild.RelaisBlockgruppen != null)
      {
        var zahl = objBild.RelaisBlockgruppen.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.RelaisBlockgruppen[i].Ref == strId)
          {
            objBild.RelaisBlockgruppen[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("SM") && objBild.Schaltmittelgruppen != null)
      {
        var zahl = objBild.Schaltmittelgruppen.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.Schaltmittelgruppen[i].Ref == strId)
          {
            objBild.Schaltmittelgruppen[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("S") && objBild.Signalgruppen != null)
      {
        var zahl = objBild.Signalgruppen.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.Signalgruppen[i].Ref == strId)
          {
            objBild.Signalgruppen[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("F") && strId.EndsWith("ZFM") && objBild.ZFM != null)
      {
        var strId2 = strId.Replace("ZFM", "");
        var zahl = objBild.ZFM.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.ZFM[i].Ref == strId2)
          {
            objBild.ZFM[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("F") && strId.EndsWith("FUEM") && objBild.FUEM != null)
      {
        var strId2 = strId.Replace("FUEM", "");
        var zahl = objBild.FUEM.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.FUEM[i].Ref == strId2)
          {
            objBild.FUEM[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("F"))
      {
        // Other F IDs are tried against RangierstrStartOhneSignal, then ZugstrStartOhneSignal,
        // then Fahrstrassengruppen, and bGefunden stops the search after the first hit.
        var bGefunden = false;
        if (objBild.RangierstrStartOhneSignal != null)
        {
          var zahl = objBild.RangierstrStartOhneSignal.Length;
          for (var i = 0; i < zahl; i++)
          {
            if (objBild.RangierstrStartOhneSignal[i].Ref == strId)
            {
              bGefunden = true;
              objBild.RangierstrStartOhneSignal[i].Winkel = drehwinkel.ToString();
              break;
            }
          }
        }
        
        if (!bGefunden && objBild.ZugstrStartOhneSignal != null)
        {
          var zahl = objBild.ZugstrStartOhneSignal.Length;
          for (var i = 0; i < zahl; i++)
          {
            if (objBild.ZugstrStartOhneSignal[i].Ref == strId)
            {
              bGefunden = true;
              objBild.ZugstrStartOhneSignal[i].Winkel = drehwinkel.ToString();
              break;
            }
          }
        }

        if (!bGefunden && objBild.Fahrstrassengruppen != null)
        {
          var zahl = objBild.Fahrstrassengruppen.Length;
          for (var i = 0; i < zahl; i++)
          {
            if (objBild.Fahrstrassengruppen[i].Ref == strId)
            {
              objBild.Fahrstrassengruppen[i].Winkel = drehwinkel.ToString();
              break;
            }
          }
        }
      }
      else if (strId.StartsWith("W") && objBild.Weichengruppen != null)
      {
        var zahl = objBild.Weichengruppen.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.Weichengruppen[i].Ref == strId)
          {
            objBild.Weichengruppen[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("G") && objBild.Gleisgruppen != null)
      {
        var zahl = objBild.Gleisgruppen.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.Gleisgruppen[i].Ref == strId)
          {
            objBild.Gleisgruppen[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }
      else if (strId.StartsWith("ERL") && objBild.Erlaubnisgruppen != null)
      {
        var zahl = objBild.Erlaubnisgruppen.Length;
        for (var i = 0; i < zahl; i++)
        {
          if (objBild.Erlaubnisgruppen[i].Ref == strId)
          {
            objBild.Erlaubnisgruppen[i].Winkel = drehwinkel.ToString();
            break;
          }
        }
      }

      else if (new System.ComponentModel.GuidConverter().CanConvertFrom(typeof(string)))
      {
        // The enclosing condition asks GuidConverter whether it can convert from string, which it
        // can, and never looks at strId, so every ID that no earlier branch took ends up here.
        // Texte and Bahnsteige are both searched, and a match in each is rotated in each.
        if (objBild.Texte != null)
        {
          var zahl = objBild.Texte.Length;
          for (var i = 0; i < zahl; i++)
          {
            if (objBild.Texte[i].Ref == strId)
            {
              objBild.Texte[i].Winkel = drehwinkel.ToString();
              break;
            }
          }
        }

        if (objBild.Bahnsteige != null)
        {
          var zahl = objBild.Bahnsteige.Length;
          for (var i = 0; i < zahl; i++)
          {
            if (objBild.Bahnsteige[i].Ref == strId)
            {
              objBild.Bahnsteige[i].Winkel = drehwinkel.ToString();
              break;
            }
          }
        }
      }
      
      // The screen update again removes the cross cursor and brackets the work with UpdateRunning.
      // The loop continues past the first match, so every layered control carrying the name is
      // rotated.
      RemoveCrossCursor();
      UpdateRunning++;
      Zahl1 = m_extctrl.LayerControlCount;
      for (var i = 0; i < Zahl1; i++)
      {
        var ucItem = m_extctrl.GetLayeredControl(i);
        if (ucItem.Name == strId)
        {
          // && binds tighter than ||, so a ZugstrStartZielOhneSignal needs a BLG name, while a
          // ZugstrStartZielOhneSignalBerue qualifies on its type alone. These controls are placed
          // again around the relay block of the same name.
          if (ucItem.Name.StartsWith("BLG") && ucItem is ZugstrStartZielOhneSignal ||
              ucItem is ZugstrStartZielOhneSignalBerue)
          {
            var ucZugstr = ucItem as ZugstrStartZielOhneSignal;
            // isLinksGl is false whenever the control is not a ZugstrStartZielOhneSignal.
            var isLinksGl = ucZugstr != null && ucZugstr.IsLinksVomGleis;
            var iX = 0;
            var iY = 0;
            var ControlAnz = m_extctrl.LayerControlCount;
            // Finds the Relaisblock or RelaisblockBerue that shares the name. The last match wins,
            // and with none the anchor stays at (0, 0).
            for (var i1 = 0; i1 < ControlAnz; i1++)
            {
              var ucItem1 = m_extctrl.GetLayeredControl(i1);
              if (ucItem1.Name == strId && (ucItem1 is Relaisblock || ucItem1 is RelaisblockBerue))
              {
                iX = ucItem1.Location.X;
                iY = ucItem1.Location.Y;
              }
            }

            var point = new Point[3];
            // A Graphics object is created only for its transform matrix and disposed afterwards;
            // nothing is drawn with it.
            using (var gggg = CreateGraphics())
            {
              gggg.ResetTransform();
              gggg.TranslateTransform(iX, iY);
              gggg.RotateTransform(-ucItem.RotationAngle);
              gggg.ScaleTransform(1.0f, 1.0f);
              // Mapping the origin through translate-then-rotate yields the translation itself, so
              // point[0] comes out as the block location (iX, iY).
              var mm = gggg.Transform;
              point[0].X = 0;
              point[0].Y = 0;
              point[1].X = 0;
              point[1].Y = 0;
              point[2].X = 0;
              point[2].Y = 0;
              mm.TransformPoints(point);
              gggg.ResetTransform();
              gggg.TranslateTransform(point[0].X, point[0].Y);
              gggg.RotateTransform(drehwinkel);
              gggg.ScaleTransform(1.0f, 1.0f);
              mm = gggg.Transform;
              // Three offsets from the block, (-95, 0), (-25, 0) and (-95, -52), are rotated by
              // the new angle about the block location. With the block at (200, 100) and
              // drehwinkel 0 they land at (105, 100), (175, 100) and (105, 48); with 180 they land
              // at (295, 100), (225, 100) and (295, 152).
              point[0].X = -95;
              point[0].Y = 0;
              point[1].X = -25;
              point[1].Y = 0;
              point[2].X = -95;
              point[2].Y = -52;
              mm.TransformPoints(point);
            }

            // The new angle is set on the control before it is placed.
            ucItem.RotationAngle = drehwinkel;

            // A control that is a ZugstrStartZielOhneSignal takes the third point when it lies
            // left of the track and the first point otherwise; any other qualifying control takes
            // the second point.
            ucItem.Location = ucItem is ZugstrStartZielOhneSignal
              ? new Point(isLinksGl ? point[2].X : point[0].X, isLinksGl ? point[2].Y : point[0].Y)
              : new Point(point[1].X, point[1].Y);

            ucItem.Invalidate();
          }
          else
          {
            // Other matches, including ZugstrStartZielOhneSignal controls without a BLG name, keep
            // their location and only turn.
            ucItem.RotationAngle = drehwinkel;
            ucItem.Invalidate();
          }
        }
      }

      // m_extctrl is invalidated once after the loop, in addition to each rotated control.
      m_extctrl.Invalidate();

      UpdateRunning--;
    }
  }
}
