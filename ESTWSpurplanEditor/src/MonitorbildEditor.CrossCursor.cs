/*
 * Partial editor form code for the crosshair cursor, closing the magnifier input field, grid
 * settings and drag-and-drop. The crosshair is drawn with ControlPaint.DrawReversibleLine, which
 * inverts screen pixels, so drawing the same lines a second time restores them. RemoveCrossCursor
 * is therefore both eraser and painter: PaintCrossCursor stores a position and calls it to draw,
 * and the next call at the same stored position erases. Painting, grid changes and drag events
 * call RemoveCrossCursor first, so the inverted lines are not left on screen when the window
 * content is redrawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;

using ESTW;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWClient;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class MonitorbildEditor : System.Windows.Forms.Form, IMonitorbildEditor
    {
		#region RemoveCrossCursor()
		/// <summary>
		/// entfernt den Fadenkreuz-Cursor
		/// </summary>
		/// <returns>Position des zuletzt dargestellten Cursors, m_oldxPos UND m_oldyPos bekommen UNDEFPOS zugewiesen</returns>

		public System.Drawing.Point RemoveCrossCursor()
		{
			// Captured before the fields are reset, so the caller gets the last drawn position, or
			// (UNDEFPOS, UNDEFPOS) if no cursor was on screen; for a cursor type not handled below
			// nothing is drawn and the fields keep their values.
			Point lastPos = new Point(m_oldxPos, m_oldyPos);
			// Cross mode draws one horizontal and one vertical line from MINPOS to MAXPOS through
			// the stored point, using the stored coordinates as they are, without adding the form
			// Location as the other modes do.
			if(FadenkreuzCursorType == FadenkreuzCursorType.Cross)
			{
				if ((m_oldxPos != UNDEFPOS) && (m_oldyPos != UNDEFPOS))
				{
					ControlPaint.DrawReversibleLine(new Point(MINPOS, m_oldyPos), new Point(MAXPOS, m_oldyPos), Color.White);
					ControlPaint.DrawReversibleLine(new Point(m_oldxPos, MINPOS), new Point(m_oldxPos, MAXPOS), Color.White);



					// Resetting both fields makes a second call a no-op, so the same lines are
					// never inverted twice by removal alone.
					m_oldxPos = UNDEFPOS;
					m_oldyPos = UNDEFPOS;
				}
			}
			else if (FadenkreuzCursorType == FadenkreuzCursorType.Diagonal45)
			{
				// Slope of both diagonals, 16/9/√2 ≈ 1.257; one line rises with +m and one falls
				// with -m, both through the stored point.
				double m = 16.0 / 9.0 / Math.Sqrt(2.0);
				if ((m_oldxPos != UNDEFPOS) && (m_oldyPos != UNDEFPOS))
				{
					// Intercept of y = m·x + b through the stored point; the start is first taken
					// at x = 0 and then moved onto the form bounds.
					double b = m_oldyPos - m * m_oldxPos;
					int yStart = (int)(m * 0 + b);
					int xStart = (int)((yStart - b) / m);
					// Each check below moves one coordinate that lies outside 0..Width or
					// 0..Height onto that edge and recomputes the other from the line equation;
					// the int casts truncate toward zero.
					if (yStart < 0)
					{
						xStart = 0;
						yStart = (int)(m * xStart + b);
					}
					if (yStart > this.Size.Height)
					{
						yStart = this.Size.Height;
						xStart = (int)((yStart - b) / m);
					}
					if (xStart > this.Size.Width)
					{
						xStart = this.Size.Width;
						yStart = (int)(m * xStart + b);
					}
					if (xStart < 0)
					{
						xStart = 0;
						yStart = (int)(m * xStart + b);
					}
					// The end point is first taken where the line meets the bottom edge (y =
					// Height) and then clipped in the same way as the start.
					int xEnde = (int)((this.Size.Height - b) / m);
					int yEnde = (int)(m * xEnde + b);
					if (yEnde > this.Size.Height)
					{
						yEnde = this.Size.Height;
						xEnde = (int)((yEnde - b) / m);
					}
					if (yEnde < 0)
					{
						yEnde = 0;
						xEnde = (int)((yEnde - b) / m);
					}
					if (xEnde > this.Size.Width)
					{
						xEnde = this.Size.Width;
						yEnde = (int)(m * xEnde + b);
					}
					if (xEnde < 0)
					{
						xEnde = 0;
						yEnde = (int)(m * xEnde + b);
					}
					// Points are computed relative to the form and offset by this.Location before
					// drawing, because DrawReversibleLine works in screen coordinates.
					ControlPaint.DrawReversibleLine(new Point(xStart + this.Location.X, yStart + this.Location.Y), new Point(xEnde + this.Location.X, yEnde + this.Location.Y), Color.White);
					// Intercept of the falling line y = -m·x + b through the same point.
					b = m_oldyPos + m * m_oldxPos;
					// The start is where the falling line crosses y = 0, i.e. x = b / m.
					xStart = (int)((0 - b) / -m);
					yStart = (int)(-m * xStart + b);
					if (yStart > this.Size.Height)
					{
						yStart = this.Size.Height;
						xStart = (int)((yStart - b) / -m);
					}
					if (xStart > this.Size.Width)
					{
						xStart = this.Size.Width;
						yStart = (int)(-m * xStart + b);
					}
					if (xStart < 0)
					{
						xStart = 0;
						yStart = (int)(-m * xStart + b);
					}
					if (yStart < 0)
					{
						xStart = 0;
						yStart = (int)(-m * xStart + b);
					}
					// The end of the falling line is where it meets the bottom edge, which for b <
					// Height gives a negative x that the checks below move to x = 0.
					xEnde = (int)((this.Size.Height - b) / -m);
					yEnde = (int)(-m * xEnde + b);
					if (yEnde > this.Size.Height)
					{
						yEnde = this.Size.Height;
						xEnde = (int)((yEnde - b) / -m);
					}
					if (xEnde > this.Size.Width)
					{
						xEnde = this.Size.Width;
						yEnde = (int)(-m * xEnde + b);
					}
					if (xEnde < 0)
					{
						xEnde = 0;
						yEnde = (int)(-m * xEnde + b);
					}
					if (yEnde < 0)
					{
						yEnde = 0;
						xEnde = (int)((yEnde - b) / -m);
					}
					ControlPaint.DrawReversibleLine(new Point(xStart + this.Location.X, yStart + this.Location.Y), new Point(xEnde + this.Location.X, yEnde + this.Location.Y), Color.White);

					m_oldxPos = UNDEFPOS;
					m_oldyPos = UNDEFPOS;
				}
			}
			else if(FadenkreuzCursorType == FadenkreuzCursorType.Diagonal66)
			{
				// Same two diagonals as Diagonal45 but with slope 2.
				if ((m_oldxPos != UNDEFPOS) && (m_oldyPos != UNDEFPOS))
				{
					double m = 2.0;
					// Example with Width 800, Height 600 and stored point (50, 300): b = 300 − 100
					// = 200, start (0, 200), end x = (600 − 200)/2 = 200, so the rising line runs
					// from (0, 200) to (200, 600).
					double b = m_oldyPos - m * m_oldxPos;
					int yStart = (int)(0 + b);
					int xStart = (int)((yStart - b) / m);
					if (yStart < 0)
					{
						xStart = 0;
						yStart = (int)(m * xStart + b);
					}
						if (yStart > this.Size.Height)
					{
						yStart = this.Size.Height;
						xStart = (int)((yStart - b) / m);
					}
					if (xStart > this.Size.Width)
					{
						xStart = this.Size.Width;
						yStart = (int)(m * xStart + b);
					}
					if (xStart < 0)
					{
						xStart = 0;
						yStart = (int)(m * xStart + b);
					}
					int xEnde = (int)((this.Size.Height - b) / m);
					int yEnde = (int)(m * xEnde + b);
					if (yEnde > this.Size.Height)
					{
						yEnde = this.Size.Height;
						xEnde = (int)((yEnde - b) / m);
					}
					if (yEnde < 0)
					{
						yEnde = 0;
						xEnde = (int)((yEnde - b) / m);
					}
					if (xEnde > this.Size.Width)
					{
						xEnde = this.Size.Width;
						yEnde = (int)(m * xEnde + b);
					}
					if (xEnde < 0)
					{
						xEnde = 0;
						yEnde = (int)(m * xEnde + b);
					}
					ControlPaint.DrawReversibleLine(new Point(xStart + this.Location.X, yStart + this.Location.Y), new Point(xEnde + this.Location.X, yEnde + this.Location.Y), Color.White);
					// Same example for the falling line: b = 300 + 100 = 400, start x = 400/2 =
					// 200 at y = 0; end x = (600 − 400)/−2 = −100 is moved to 0, giving y = 400,
					// so the line runs from (200, 0) to (0, 400) and passes (50, 300).
					b = m_oldyPos + m * m_oldxPos;
					xStart = (int)((0 - b) / -m);
					yStart = (int)(-m * xStart + b);
					if (yStart > this.Size.Height)
					{
						yStart = this.Size.Height;
						xStart = (int)((yStart - b) / -m);
					}
					if (xStart > this.Size.Width)
					{
						xStart = this.Size.Width;
						yStart = (int)(-m * xStart + b);
					}
					if (xStart < 0)
					{
						xStart = 0;
						yStart = (int)(-m * xStart + b);
					}
					if (yStart < 0)
					{
						xStart = 0;
						yStart = (int)(-m * xStart + b);
					}
					xEnde = (int)((this.Size.Height - b) / -m);
					yEnde = (int)(-m * xEnde + b);
					if (yEnde > this.Size.Height)
					{
						yEnde = this.Size.Height;
						xEnde = (int)((yEnde - b) / -m);
					}
					if (xEnde > this.Size.Width)
					{
						xEnde = this.Size.Width;
						yEnde = (int)(-m * xEnde + b);
					}
					if (xEnde < 0)
					{
						xEnde = 0;
						yEnde = (int)(-m * xEnde + b);
					}
					if (yEnde < 0)
					{
						yEnde = 0;
						xEnde = (int)((yEnde - b) / -m);
					}
					ControlPaint.DrawReversibleLine(new Point(xStart + this.Location.X, yStart + this.Location.Y), new Point(xEnde + this.Location.X, yEnde + this.Location.Y), Color.White);

					m_oldxPos = UNDEFPOS;
					m_oldyPos = UNDEFPOS;
				}
			}
			else if(FadenkreuzCursorType == FadenkreuzCursorType.Schraegrechts)
			{
				// Schraegrechts pairs a horizontal line with only the rising slope-2 diagonal.
				if ((m_oldxPos != UNDEFPOS) && (m_oldyPos != UNDEFPOS))
				{
					// The horizontal line spans exactly the form width at the stored y, offset
					// into screen coordinates.
					ControlPaint.DrawReversibleLine(new Point(this.Location.X, m_oldyPos + this.Location.Y), new Point(this.Size.Width + this.Location.X, m_oldyPos  + this.Location.Y), Color.White);
					double m = 2.0;
					double b = m_oldyPos - m * m_oldxPos;
					int yStart = (int)(0 + b);
					int xStart = (int)((yStart - b) / m);
					if (yStart < 0)
					{
						xStart = 0;
						yStart = (int)(m * xStart + b);
					}
					if (yStart > this.Size.Height)
					{
						yStart = this.Size.Height;
						xStart = (int)((yStart - b) / m);
					}
					if (xStart > this.Size.Width)
					{
						xStart = this.Size.Width;
						yStart = (int)(m * xStart + b);
					}
					if (xStart < 0)
					{
						xStart = 0;
						yStart = (int)(m * xStart + b);
					}
					int xEnde = (int)((this.Size.Height - b) / m);
					int yEnde = (int)(m * xEnde + b);
					if (yEnde > this.Size.Height)
					{
						yEnde = this.Size.Height;
						xEnde = (int)((yEnde - b) / m);
					}
					if (yEnde < 0)
					{
						yEnde = 0;
						xEnde = (int)((yEnde - b) / m);
					}
					if (xEnde > this.Size.Width)
					{
						xEnde = this.Size.Width;
						yEnde = (int)(m * xEnde + b);
					}
					if (xEnde < 0)
					{
						xEnde = 0;
						yEnde = (int)(m * xEnde + b);
					}
					ControlPaint.DrawReversibleLine(new Point(xStart + this.Location.X, yStart + this.Location.Y), new Point(xEnde + this.Location.X, yEnde + this.Location.Y), Color.White);
					m_oldxPos = UNDEFPOS;
					m_oldyPos = UNDEFPOS;
				}
			}
			else if(FadenkreuzCursorType == FadenkreuzCursorType.Schraeglinks)
			{
				// Schraeglinks pairs the horizontal line with only the falling slope-2 diagonal;
				// the diagonal math is the same as the second line of Diagonal66.
				if ((m_oldxPos != UNDEFPOS) && (m_oldyPos != UNDEFPOS))
				{
					ControlPaint.DrawReversibleLine(new Point(this.Location.X, m_oldyPos + this.Location.Y), new Point(this.Size.Width + this.Location.X, m_oldyPos + this.Location.Y), Color.White);
					double m = 2.0;
					double b = m_oldyPos + m * m_oldxPos;
					int xStart = (int)((0 - b) / -m);
					int yStart = (int)(-m * xStart + b);
					if (yStart > this.Size.Height)
					{
						yStart = this.Size.Height;
						xStart = (int)((yStart - b) / -m);
					}
					if (xStart > this.Size.Width)
					{
						xStart = this.Size.Width;
						yStart = (int)(-m * xStart + b);
					}
					if (xStart < 0)
					{
						xStart = 0;
						yStart = (int)(-m * xStart + b);
					}
					if (yStart < 0)
					{
						xStart = 0;
						yStart = (int)(-m * xStart + b);
					}
					int xEnde = (int)((this.Size.Height - b) / -m);
					int yEnde = (int)(-m * xEnde + b);
					if (yEnde > this.Size.Height)
					{
						yEnde = this.Size.Height;
						xEnde = (int)((yEnde - b) / -m);
					}
					if (xEnde > this.Size.Width)
					{
						xEnde = this.Size.Width;
						yEnde = (int)(-m * xEnde + b);
					}
					if (xEnde < 0)
					{
						xEnde = 0;
						yEnde = (int)(-m * xEnde + b);
					}
					if (yEnde < 0)
					{
						yEnde = 0;
						xEnde = (int)((yEnde - b) / -m);
					}
					ControlPaint.DrawReversibleLine(new Point(xStart + this.Location.X, yStart + this.Location.Y), new Point(xEnde + this.Location.X, yEnde + this.Location.Y), Color.White);
					m_oldxPos = UNDEFPOS;
					m_oldyPos = UNDEFPOS;
				}
			}
			// Callers can use the returned point to redraw the cursor at its previous place after
			// a repaint.
			return lastPos;
		}
		#endregion

		#region PaintCrossCursor()
		/// <summary>
		/// zeichnet den Fadenkreuz-Cursor der eingestellten Art an xPos/yPos; der vorige wird
		/// zuvor entfernt. Im Pfeil-Modus (Toolbox.m_currentCursor ist nicht der leere Cursor) wird
		/// nur entfernt.
		/// </summary>
		private void PaintCrossCursor(int xPos, int yPos)
		{
			// The old cursor is always erased first, even when no new one is drawn, so switching
			// to arrow mode leaves no lines behind.
			RemoveCrossCursor();
			if (Toolbox.m_currentCursor == Toolbox.m_emptyCursor)
			{
				// DrawReversibleLine inverts the pixels, so the lines RemoveCrossCursor draws for a
				// stored position paint the cursor there; the position is stored again afterwards
				// for the next removal.
				m_oldxPos = xPos;
				m_oldyPos = yPos;
				RemoveCrossCursor();
				// The RemoveCrossCursor call above reset both fields to UNDEFPOS; without storing
				// the position again, the next removal would skip drawing and leave the lines on
				// screen.
				m_oldxPos = xPos;
				m_oldyPos = yPos;
			}
		}
		#endregion


        /// <summary>
        /// When the magnifier input field closes, edits made to user-added symbols are written back
        /// into the matching entries of the project's monitor image before the form closes.
        /// </summary>
        private void lupeEingabefeld1_EventClose(object sender, EventArgs e)
		{
			// IDs starting with "LB" and "BB" get identical handling; since one ID cannot have
			// both prefixes, at most one of the two blocks runs.
			if((MonitorbildID != null) && (MonitorbildID.StartsWith("LB")) )
			{
				// The returned index is used directly to pick the monitor image whose text,
				// platform and picture arrays are updated.
				int iBLupen = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);

				ESTWRootMonitorbild rootMonitorbild = Form1.m_estwRoot.AllMonitorbilder[iBLupen];
				if(rootMonitorbild.Texte != null)
				{
					// Each symbol that reports changed text updates every text entry whose Ref
					// equals its Id; the colour is stored as the string form of its ArgBvalue.
					for(int i = UserAddedSymbols.Count, setIdx = 0; setIdx < i; ++setIdx)
					{
						ITextChangeProvider textProv = UserAddedSymbols[setIdx] as ITextChangeProvider;
						if(textProv != null && textProv.IsTextChanged)
						{
							for(int j = (rootMonitorbild.Texte).Length, txtIdx = 0; txtIdx < j; ++txtIdx)
							{
								if(((ESTWRootMonitorbildText)rootMonitorbild.Texte[txtIdx]).Ref == textProv.Id)
								{
									((ESTWRootMonitorbildText)rootMonitorbild.Texte[txtIdx]).Text = textProv.Text;
									((ESTWRootMonitorbildText)rootMonitorbild.Texte[txtIdx]).Farbe = textProv.TextColor.ArgBvalue.ToString();
								}
							}
							// The project is marked changed for each changed provider, even when
							// no entry with a matching Ref was found.
							Form1.EstwChanged = true;
						}
					}
				}

				if(rootMonitorbild.Bahnsteige != null)
				{
                    for (int i = UserAddedSymbols.Count, setIdx = 0; setIdx < i; ++setIdx)
                    {
                        IBahnsteigChangeProvider bbChangeProv = UserAddedSymbols[setIdx] as IBahnsteigChangeProvider;
                        if (bbChangeProv != null && bbChangeProv.IsBahnsteigChanged)
                        {
                            for(int j = (rootMonitorbild.Bahnsteige).Length, bbIdx = 0; bbIdx < j; ++bbIdx)
							{
                                if(((ESTWRootMonitorbildBahnsteig)rootMonitorbild.Bahnsteige[bbIdx]).Ref == bbChangeProv.ID)
								{
									((ESTWRootMonitorbildBahnsteig)rootMonitorbild.Bahnsteige[bbIdx]).Text = bbChangeProv.Text;
									((ESTWRootMonitorbildBahnsteig)rootMonitorbild.Bahnsteige[bbIdx]).Feldanzahl = (bbChangeProv.Feldanzahl).ToString();
									((ESTWRootMonitorbildBahnsteig)rootMonitorbild.Bahnsteige[bbIdx]).Bahnsteigdarstellung = (bbChangeProv.Darstellung).ToString();
								}
							}
							Form1.EstwChanged = true;
						}
					}
				}

				if(rootMonitorbild.Bildeinblendungen != null)
				{
					for(int i = UserAddedSymbols.Count, setIdx = 0; setIdx < i; ++setIdx)
					{
						IPictureChangeProvider pictureProv = UserAddedSymbols[setIdx] as IPictureChangeProvider;
						if(pictureProv != null && pictureProv.IsPictureChanged)
						{
							for(int j = (rootMonitorbild.Bildeinblendungen).Length, bildIdx = 0; bildIdx < j; ++bildIdx)
							{
								if(((ESTWRootMonitorbildBilddatei)rootMonitorbild.Bildeinblendungen[bildIdx]).Ref == pictureProv.ID)
								{
									((ESTWRootMonitorbildBilddatei)rootMonitorbild.Bildeinblendungen[bildIdx]).Text = pictureProv.Text;
									((ESTWRootMonitorbildBilddatei)rootMonitorbild.Bildeinblendungen[bildIdx]).Dateiname = pictureProv.PathFileName;
								}
							}
							Form1.EstwChanged = true;
						}
					}
				}
			}
			// Same write-back as for the "LB" prefix, applied to "BB" images.
			if((MonitorbildID != null) && (MonitorbildID.StartsWith("BB")) )
			{
				int iBLupen = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);

				ESTWRootMonitorbild rootMonitorbild = Form1.m_estwRoot.AllMonitorbilder[iBLupen];
				if(rootMonitorbild.Texte != null)
				{
					for(int i = UserAddedSymbols.Count, setIdx = 0; setIdx < i; ++setIdx)
					{
						ITextChangeProvider textProv = UserAddedSymbols[setIdx] as ITextChangeProvider;
						if(textProv != null && textProv.IsTextChanged)
						{
							for(int j = (rootMonitorbild.Texte).Length, txtIdx = 0; txtIdx < j; ++txtIdx)
							{
								if(((ESTWRootMonitorbildText)rootMonitorbild.Texte[txtIdx]).Ref == textProv.Id)
								{
									((ESTWRootMonitorbildText)rootMonitorbild.Texte[txtIdx]).Text = textProv.Text;
									((ESTWRootMonitorbildText)rootMonitorbild.Texte[txtIdx]).Farbe = textProv.TextColor.ArgBvalue.ToString();
								}
							}
							Form1.EstwChanged = true;
						}
					}
				}

				if(rootMonitorbild.Bahnsteige != null)
				{
                    for (int i = UserAddedSymbols.Count, setIdx = 0; setIdx < i; ++setIdx)
                    {
                        IBahnsteigChangeProvider bbChangeProv = UserAddedSymbols[setIdx] as IBahnsteigChangeProvider;
                        if (bbChangeProv != null && bbChangeProv.IsBahnsteigChanged)
                        {
                            for(int j = (rootMonitorbild.Bahnsteige).Length, bbIdx = 0; bbIdx < j; ++bbIdx)
							{
                                if(((ESTWRootMonitorbildBahnsteig)rootMonitorbild.Bahnsteige[bbIdx]).Ref == bbChangeProv.ID)
								{
									((ESTWRootMonitorbildBahnsteig)rootMonitorbild.Bahnsteige[bbIdx]).Text = bbChangeProv.Text;
									((ESTWRootMonitorbildBahnsteig)rootMonitorbild.Bahnsteige[bbIdx]).Feldanzahl = (bbChangeProv.Feldanzahl).ToString();
									((ESTWRootMonitorbildBahnsteig)rootMonitorbild.Bahnsteige[bbIdx]).Bahnsteigdarstellung = (bbChangeProv.Darstellung).ToString();
								}
							}
							Form1.EstwChanged = true;
						}
					}
				}

				if(rootMonitorbild.Bildeinblendungen != null)
				{
					for(int i = UserAddedSymbols.Count, setIdx = 0; setIdx < i; ++setIdx)
					{
						IPictureChangeProvider pictureProv = UserAddedSymbols[setIdx] as IPictureChangeProvider;
						if(pictureProv != null && pictureProv.IsPictureChanged)
						{
							for(int j = (rootMonitorbild.Bildeinblendungen).Length, bildIdx = 0; bildIdx < j; ++bildIdx)
							{
								if(((ESTWRootMonitorbildBilddatei)rootMonitorbild.Bildeinblendungen[bildIdx]).Ref == pictureProv.ID)
								{
									((ESTWRootMonitorbildBilddatei)rootMonitorbild.Bildeinblendungen[bildIdx]).Text = pictureProv.Text;
									((ESTWRootMonitorbildBilddatei)rootMonitorbild.Bildeinblendungen[bildIdx]).Dateiname = pictureProv.PathFileName;
								}
							}
							Form1.EstwChanged = true;
						}
					}
				}
			}
			// Closing happens after the write-back, whether or not the ID matched either prefix or
			// was null.
			this.Close();
		}

		private void lupeEingabefeld1_EventMouseMove(object sender, MouseEventArgs e)
		{
			// Positions from the input field are relative to that control, so its Location is
			// added to turn them into editor client coordinates before the editor's own mouse
			// handler runs.
			MouseEventArgs mouse = new MouseEventArgs(e.Button, e.Clicks, lupeEingabefeld1.Location.X + e.X, lupeEingabefeld1.Location.Y + e.Y, e.Delta);
			MonitorbildEditor_MouseMove(sender, mouse);
		}

		private void m_toolbox_EventMouseMove(object sender, MouseEventArgs e)
		{
			// The toolbox reports positions relative to its own window, so they are moved by the
			// toolbox location (screen) minus the editor location to reach editor client
			// coordinates.
			MouseEventArgs mouse = new MouseEventArgs(e.Button, e.Clicks, m_Toolbox.Location.X + e.X - Location.X, m_Toolbox.Location.Y + e.Y - Location.Y, e.Delta);
			MonitorbildEditor_MouseMove(sender, mouse);
		}

		private void m_toolbox_GridDistanceChanged(object sender, EventArgs e)
		{
			// SetGrid takes the new distance from the toolbox.
			SetGrid(ShowGrid);
		}

		private void m_toolbox_VerticalOffsetChanged(object sender, EventArgs e)
		{
			// SetGrid takes the new offset from the toolbox.
			SetGrid(ShowGrid);
		}

		#region Paint an OnPaint
		private void MonitorbildEditor_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{

			// Repainting overwrites the inverted pixels, so the cursor is erased first; otherwise
			// a later removal would invert freshly painted pixels and leave lines behind.
			RemoveCrossCursor();
			if(m_extctrl != null)
			{
				// The child control receives the current editor mode before the base paint runs,
				// so it draws in the mode the editor is in.
				m_extctrl.EditorMode = EditorMode;
			}
			base.OnPaint (e);
		}
		#endregion

		private void MonitorbildEditor_MouseEnter(object sender, System.EventArgs e)
		{
			if(m_Toolbox != null)
			{
				// A cursor saved earlier is restored once and then cleared, so re-entering does
				// not set it again.
				if ((Cursor.Position.X <= this.Size.Width) || (Cursor.Position.Y <= this.Size.Height))
				{
					if(SavedCursor != null)
					{
						this.Cursor = SavedCursor;
						SavedCursor = null;
					}
				}
			}
			if(lupeEingabefeld1 != null)
			{
				if(lupeEingabefeld1.CmdLine != null)
				{
					if(!lupeEingabefeld1.CmdLine.Focused)
					{
						// Focus is moved to the command line on entering the editor, so keyboard
						// input goes there without a click.
						lupeEingabefeld1.CmdLine.Focus();
					}
				}
			}
		}

		#region ShowGrid Eigenschaft
		/*ShowGrid-Eigenschaft 
		* zeigt auch das hinterlegte Gitter an
		*/
		
		public void SetGrid(bool bGrid)
		{
			// The cursor is erased before the grid change causes a redraw, for the same reason as
			// in OnPaint.
			RemoveCrossCursor();
			this.ShowGrid = bGrid;
			if(this.m_extctrl != null)
			{
				// Distance and vertical offset are always read from the toolbox, which is why its
				// change handlers only need to call this method.
				this.m_extctrl.GridDistance = m_Toolbox.GridDistance;
				this.m_extctrl.GridOffset = m_Toolbox.GridVerticalOffset;
				m_extctrl.ShowGrid = bGrid;
				// Invalidate makes the child control repaint with the new grid settings.
				this.m_extctrl.Invalidate();
			}
		}
		#endregion 

		#region Drag&Dropp Events
		private void MonitorbildEditor_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			string[] strFormats = e.Data.GetFormats();
			// Only the data of the first offered format is checked for null; the drop is accepted
			// as a move only if that data exists and one of the listed types is present.
			object o = e.Data.GetData(strFormats[0]);
			if (o != null && (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootErlaubnisgruppe)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootRelaisBlockgruppe)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRoot)) == true
				|| e.Data.GetDataPresent(typeof(TextfeldObj)) == true
				|| e.Data.GetDataPresent(typeof(BahnsteigObj)) == true
				|| e.Data.GetDataPresent(typeof(BildeinblendungObj)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootZNGruppe)) == true
				|| e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe)) == true))
			{
				e.Effect = DragDropEffects.Move;
				// Marks a drag in progress until DragLeave resets it.
				DragRunning = true;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void MonitorbildEditor_DragLeave(object sender, System.EventArgs e)
		{
			DragRunning = false;
		}

		private void MonitorbildEditor_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Every DragOver sets the effect to Move, independent of what DragEnter decided.
			e.Effect = DragDropEffects.Move;
			if(Toolbox.m_currentCursor == Toolbox.m_emptyCursor)
			{
				// KeyState bit 32 is the Alt key; the lock flag lets one press switch the toolbox
				// cursor only once instead of on every DragOver event, until the flag is cleared.
				if (((e.KeyState & 32) == 32) && (m_bCursorUmschaltsperre == false))
				{
					m_bCursorUmschaltsperre = true;
					m_Toolbox.NextCursor();
				}
				// The screen mouse position is scaled by Screen.ScalingFactor before the crosshair
				// is painted there; if NextCursor left crosshair mode, PaintCrossCursor only
				// erases.
				PaintCrossCursor((int)(System.Windows.Forms.Control.MousePosition.X * Screen.ScalingFactor), (int)(System.Windows.Forms.Control.MousePosition.Y * Screen.ScalingFactor));
			}
		}

		private void MonitorbildEditor_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
			// Turning off default drag cursors keeps the form's current cursor visible during the
			// drag instead of the system drag cursors.
			e.UseDefaultCursors = false;
		}

		private void MonitorbildEditor_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
		}
        #endregion
    }
}
