/*
 * The main MDI window of a DMX lighting program. Its constructor reads the XML configuration next
 * to the executable, builds the tree of device groups, channels and master groups, creates and
 * places the five sub windows, and sends every channel's default value once. The tree tvElements
 * is the shared registry for the rest of the code: getElement resolves stored ids against it,
 * updateDMXDefault collects default commands from it, and BeendenToolStripMenuItemClick writes it
 * back. Project files (scenes, sequences, variables, mappings) are saved and opened separately and
 * refer to tree elements by id, so the configuration must be loaded before a project. The flags
 * konfigChanged and projectChanged decide which questions the closing handlers ask.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Lichtsteuerung {

	/// <summary>
	/// As an MDI container it parents the sub windows; they get this form in their constructors and
	/// reach its public fields, such as dmx and the counters.
	/// </summary>
	public class MainForm : Form {
		/// <summary>
		/// Set by TvElementsItemDrag for every dragged tree item and read by tabPage2_DragEnter,
		/// which logs its type and decides the drop effect.
		/// </summary>
		public Object dragedObject;
		public bool droped = false;
		/// <summary>
		/// Set by edits to the tree and by view toggles, and cleared once the configuration has
		/// been written. myClosing offers to save only while it is set.
		/// </summary>
		public bool konfigChanged = false;
		/// <summary>
		/// Cleared after a project is saved or opened and set by the variable import; both exit
		/// paths ask before leaving while it is set.
		/// </summary>
		public bool projectChanged = false;
		/// <summary>
		/// Next id for new channels and master elements. Channels and master elements draw from
		/// this one counter, so their ids do not collide. It is read from and written back to the
		/// root attribute "idcounter".
		/// </summary>
		public int idcounter = 0;
		/// <summary>
		/// Highest scene id known. It is saved as StateCount and raised on load to the largest
		/// scene Id found in the file.
		/// </summary>
		public int stateIdCount = 0;
		public int projektinstanzcounter = 1;
		/// <summary>
		/// Next id for device groups. Groups that come from the configuration with id 0, and every
		/// group loaded from a device file, take their id from here.
		/// </summary>
		public int gruppenIdcounter = 1;
		private XmlDocument konfig;
		public DMX dmx;
		/// <summary>
		/// Together with kanalKopie, holds the node picked by "Kopieren"; "Einfügen" adds this same
		/// object to the selected node.
		/// </summary>
		private DMXGruppe gruppeKopie;
		private DMXElement kanalKopie;
		private Textausgabe fOutput;
		/// <summary>
		/// Channels whose gui is "Spiegel", collected while the tree is built and handed to the
		/// positioning panel.
		/// </summary>
		private List<DMXElement> spiegelliste = new List<DMXElement>();
		/// <summary>
		/// The DMXVisual colours. They are read from the root attributes as "A,R,G,B" and written
		/// back in the same format.
		/// </summary>
		public Color  kachel1, kachel2, hintergrund;
		public Sound2Light sound2light = new Sound2Light();
		public fAblauf fablauf;
		public FDirekt fdirekt;
		public FSzenen fszenen;
		public FVariablen fvariablen;
		public FSound fsound;
		/// <summary>
		/// Default command of every tree leaf, rebuilt by updateDMXDefault and sent at startup and
		/// after a channel is changed or added.
		/// </summary>
		public List<DMXBefehl> dmxdefault = new List<DMXBefehl>();
		public List<DMXBefehl> endeBefehle = new List<DMXBefehl>();
		private ToolStripMenuItem textausgabeLöschenToolStripMenuItem;
		private ToolStripMenuItem ablaufToolStripMenuItem;
		private ToolStripMenuItem variablenToolStripMenuItem;
		private ToolStripMenuItem szenenToolStripMenuItem;
		private ToolStripMenuItem textausgabeToolStripMenuItem;
		private ToolStripMenuItem anischtToolStripMenuItem;
		private ToolStripMenuItem Löschen;
		private ToolStripMenuItem einfuegen;
		private ToolStripMenuItem kopieren;
		private ToolStripMenuItem aendernGruppe;
		private ToolStripMenuItem neuGruppe;
		private ToolStripMenuItem aendernKanal;
		private ToolStripMenuItem neuKanal;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem dmxmenu;
		private SaveFileDialog saveFileDialog;
		private ToolStripButton toolStripButton2;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem speichernToolStripMenuItem;
		private ToolStripMenuItem öffnenToolStripMenuItem;
		private ToolStripButton toolStripButton1;
		private ToolStrip toolStrip1;
		private ToolStripMenuItem bearbeitenToolStripMenuItem;
		private ToolStripMenuItem beendenToolStripMenuItem;
		private ToolStripMenuItem dateiToolStripMenuItem;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem optionenToolStripMenuItem;
		private ToolStripMenuItem geraetSpeichern;
		private ToolStripMenuItem geraetLaden;
		private ToolStripMenuItem kanalbelegungAusgebenToolStripMenuItem;
		private ToolStripMenuItem aktualisiereComPortsToolStripMenuItem;
		private ToolStripMenuItem werteAufKanäleSchreibenToolStripMenuItem;
		private ToolStripMenuItem declareUdmxToolStripMenuItem;
		private ToolStripMenuItem variablenImportierenToolStripMenuItem;
		private ToolStripMenuItem nachoben;
		private ToolStripMenuItem nachunten;
		private ToolStripMenuItem neuMasterGruppe;
		private ToolStripMenuItem neuesMasterelement;
		private ToolStripMenuItem mastergruppeÄndern;
		private ToolStripMenuItem masterelementÄndern;
		private ToolStripMenuItem videoToolStripMenuItem;
		private ToolStripMenuItem monitorToolStripMenuItem;
		public ToolStripMenuItem tsmMonitor1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem xPositionToolStripMenuItem;
		public ToolStripTextBox tbPositionX;
		private ToolStripMenuItem yPositionToolStripMenuItem;
		public ToolStripTextBox tbPositionY;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem speichernUnterToolStripMenuItem;
		private ToolStripMenuItem positionierungspanelToolStripMenuItem;
		private ToolStripMenuItem dMXINDMXOutKonfigurationToolStripMenuItem;
		private ToolStripMenuItem mappingEingebenToolStripMenuItem;
		private ToolStripMenuItem mappingVerwendenToolStripMenuItem;
		private Timer tDMXInValues;
		/// <summary>
		/// Last input value seen per channel, index 0 for channel 1. It starts as a snapshot taken
		/// at the end of the constructor, so the input timer reacts only to later changes.
		/// </summary>
		private byte[] alteInWerte = new byte[512];
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem ErstelleMastergruppe;
		private ToolStripMenuItem artNetKonfigurierenToolStripMenuItem;
		/// <summary>
		/// Mirrors the Shift modifier of the latest key event the form received.
		/// </summary>
		public bool shift = false;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem überToolStripMenuItem;
		private ToolStripMenuItem dLLCheckToolStripMenuItem;
		private ToolStripMenuItem dMXVisualToolStripMenuItem;
		private ToolStripMenuItem visualDMXEinrichtenToolStripMenuItem;
		public TreeView tvElements;
		private ToolStripMenuItem soundgesteuertToolStripMenuItem;
		public ToolStripMenuItem tsmMonitor2;
		public ToolStripMenuItem inOberflächeToolStripMenuItem;
		public ToolStripMenuItem cbFullscreen;
		public PictureBox pbVideo;
		public SplitContainer splitContainer1;
		public ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem direkteSteuerungToolStripMenuItem;
		private ToolStripMenuItem optionenDMXVisualToolStripMenuItem;
		private ToolStripMenuItem konfigurationSpeichernToolStripMenuItem;
		/// <summary>
		/// left, top, width and height hold the main window bounds from the FormMain node.
		/// MainForm_Load applies them; without that node they stay 0.
		/// </summary>
		private int left = 0;
		private int top = 0;
		private int width = 0;
		private int height = 0;
		/// <summary>
		/// Toggled between 0 and 255 on each click of the channel test menu.
		/// </summary>
		private byte testwert = 0;
		/// <summary>
		/// Input-to-output mappings. They are loaded from and saved into the project, and this same
		/// object is given to dmx.inout while "Mapping verwenden" is checked.
		/// </summary>
		INOUTMappings mappings = new INOUTMappings();
		/// <summary>
		/// Visibility of the sequence window as read from the configuration, applied again in
		/// MainForm_Load and MainForm_Shown.
		/// </summary>
		bool mucAblaufVisible = false;
		/// <summary>
		/// Progress window shown during construction; it is closed and set to null at the
		/// constructor's end.
		/// </summary>
		public Startform stform = new Startform();
		private IContainer components = null;

		public MainForm() {
			// Die Methode InitializeComponent wird von Windows Forms benötigt.
			InitializeComponent();
			// Everything below runs on the UI thread, so each DoEvents call lets the progress
			// window repaint between the slow loading steps.
			stform.Show();
			int progressIncrement = 10;
			stform.lInfo.Text = "Laden der Konfiguration";
			stform.progressBar1.Increment(progressIncrement);
			Application.DoEvents();
			
			// myClosing asks about unsaved changes and can cancel the close.
			this.Closing += new System.ComponentModel.CancelEventHandler(this.myClosing);
			konfig = new XmlDocument();
			try {
				// The configuration file is fixed to this name in the startup folder;
				// BeendenToolStripMenuItemClick saves to the same path.
				konfig.Load(Application.StartupPath + "\\Lichttroymekonfig.xml");
			} catch (Exception ex) {
				MessageBox.Show("Die Konfigurationsdatei konnte nicht geöffnet werden.\n\n" + ex);
				System.Windows.Forms.Application.Exit();
			}
			// FirstChild is taken as the root element. The file written by
			// BeendenToolStripMenuItemClick has no XML declaration, so its first child is
			// <DMXKonfiguration>.
			XmlNode root = konfig.FirstChild;
			// No try here: without an "idcounter" attribute GetNamedItem returns null and reading
			// Value throws.
			idcounter = Convert.ToInt32(root.Attributes.GetNamedItem("idcounter").Value);
			try {
				// Optional attribute. When it is missing a message is shown and the counter keeps
				// its start value 1.
				gruppenIdcounter = Convert.ToInt32(root.Attributes.GetNamedItem("gruppenidcounter").Value);
			} catch (Exception ex) {
				MessageBox.Show("Attribute Gruppen ID Zähler leider nicht gefunden.\n\n" + ex);
			}
			String comName = "";
			try {
				// comName and the three colours share one try. If comName is missing the colours
				// are not read and stay at their default Color value.
				comName = root.Attributes.GetNamedItem("comName").Value;
				// Farben für DMXVisual

				kachel1 = getFarbeDMXVisual(root.Attributes, "kachel1");
				// Each colour falls back inside getFarbeDMXVisual, so one bad colour does not stop
				// the others.
				kachel2 = getFarbeDMXVisual(root.Attributes, "kachel2");
				hintergrund = getFarbeDMXVisual(root.Attributes, "hintergrund");
			} catch (Exception ex) {
				MessageBox.Show("comName bis hintergrund nicht gefunden\n\n" + ex);
			}
			
			try {
				// If construction throws, a message is shown and dmx stays null.
				dmx = new DMX();
			} catch (Exception ex) {
				MessageBox.Show("DMX konnte nicht gestartet werden." + ex);
			}
	
			// Fills the interface menu and activates the saved interface, so dmx must exist at
			// this point.
			dmxports(comName);
			try {
				// The sequence window is created inside a try and the others are not. All five
				// must exist before the tree is built, because channels receive
				// fdirekt.tabControl1 and the window nodes below set their bounds.
				fablauf = new fAblauf(this);
				fablauf.MdiParent = this;
				fablauf.Show();

			} catch (Exception e) {
				MessageBox.Show("Fehler: " + e);
			}
			fdirekt = new FDirekt(this);
			fdirekt.MdiParent = this;
			fdirekt.Show();
			fszenen = new FSzenen(this);
			fszenen.MdiParent = this;
			fszenen.Show();
			fvariablen = new FVariablen(this);
			fvariablen.MdiParent = this;
			fvariablen.Show();
			fsound = new FSound(this);
			fsound.MdiParent = this;
			fsound.Show();

			//konstruiere den Baum
			//<DMXKonfiguration> ist die Root
			XmlNodeList konfigweite = root.ChildNodes;
			DMXElement element;
			DMXGruppe gruppe;
			Mastergruppe mastgruppe;
			Masterelement mastelement;
			TreeNode grundknoten;
			// Each top-level node is handled by its name, in file order. The saved file lists
			// TabPages, then the tree roots (DMXElemente before DMXMaster), then the window nodes,
			// so master elements can resolve their channel ids against groups that are already
			// loaded.
			foreach (XmlNode konfgruppe in root) {
				
				// <DMXElemente>, <DMXMaster>, <TabPages> oder Fensterpositionen
				stform.lInfo.Text = konfgruppe.Name;
				stform.progressBar1.Increment(progressIncrement);
				Application.DoEvents();
				switch (konfgruppe.Name) {
					case "DMXElemente": {

							// The root node's text becomes "DMXElemente". The context menu and
							// LöschenClick recognise the plain root nodes by this text.
							grundknoten = new TreeNode(konfgruppe.Name.Replace('_', ' '));
							tvElements.Nodes.Add(grundknoten);

							foreach (XmlNode konfgerät in konfgruppe) {
								// <Gruppe>
								gruppe = new DMXGruppe(konfgerät.Name.Replace('_', ' '), 0);
								stform.lInfo.Text = konfgruppe.Name + " - " + konfgerät.Name.Replace('_', ' ');
								Application.DoEvents();
								gruppe.setAttributes(konfgerät);
								if (gruppe.id == 0) {
									gruppe.id = gruppenIdcounter++;
								}
								grundknoten.Nodes.Add(gruppe);
								foreach (XmlNode kanal in konfgerät) {
									//<Kanal>
									if (kanal.Name != "visualkonfig") {
										// The channel is created with id 0; setWerte then fills it
										// from its node and links it to the group.
										element = new DMXElement(kanal.Name.Replace('_', ' '), fdirekt.tabControl1, dmx, 0, this);
										element.setWerte(kanal, gruppe);
										gruppe.Nodes.Add(element);
										if (element.gui == "Spiegel") {
											spiegelliste.Add(element);
										}
									}
								}
								//prüfe, ob die Objekt-Verweise für die Visualkonfig gesetzt sind:
								gruppe.visualkonfig.movekanal = (DMXElement)getElement(gruppe.visualkonfig.moveid, "DMXElement");
								gruppe.visualkonfig.farbekanal = (DMXElement)getElement(gruppe.visualkonfig.farbeid, "DMXElement");
								gruppe.visualkonfig.dimmerkanal = (DMXElement)getElement(gruppe.visualkonfig.dimmerid, "DMXElement");
								gruppe.visualkonfig.shutterkanal = (DMXElement)getElement(gruppe.visualkonfig.shutterid, "DMXElement");
								// Same id-to-reference resolution for each RGB channel triple of
								// the group.
								foreach (RGBKanal rgb in gruppe.visualkonfig.getKanaele()){
									rgb.rotkanal = (DMXElement)getElement(rgb.rotid, "DMXElement");
									rgb.gruenkanal = (DMXElement)getElement(rgb.gruenid, "DMXElement");
									rgb.blaukanal = (DMXElement)getElement(rgb.blauid, "DMXElement");
								}
							}
							break;
						}
					case "DMXMaster": {

							grundknoten = new TreeNode(konfgruppe.Name.Replace("_", " "));
							tvElements.Nodes.Add(grundknoten);

							foreach (XmlNode mastergruppe in konfgruppe) {
								// <Gruppe>
								mastgruppe = new Mastergruppe(mastergruppe.Name.Replace('_', ' '));
								// Master groups are added under the "DMXMaster" root node; their
								// elements follow below.
								mastgruppe.setAttributes(mastergruppe);
								grundknoten.Nodes.Add(mastgruppe);
								foreach (XmlNode werte in mastergruppe) {
									//<Kanal>
									mastelement = new Masterelement(werte.Name.Replace('_', ' '), fdirekt.tabControl1, 0, this);
									mastelement.setWerte(werte, mastgruppe);
									// kanaele is rebuilt from ids: each id is looked up among the
									// channels loaded above, and an id that is not found adds
									// null.
									mastelement.kanaele.Clear();
									foreach (int id in mastelement.ids) {
										mastelement.kanaele.Add((DMXElement)getElement(id, "DMXElement"));
									}
									mastgruppe.Nodes.Add(mastelement);
								}
							}
							break;
						}
					case "TabPages": {
							// The designer tabs are replaced by the saved ones. Each page holds a
							// scrolling panel that accepts drops, which go to the handlers of the
							// direct control window.
							fdirekt.tabControl1.TabPages.Clear();
							foreach (XmlNode tab in konfgruppe) {
								TabPage tb = new TabPage(tab.Name.Replace('_', ' '));
								tb.ContextMenuStrip = fdirekt.contextMenuStrip2;
								Panel pa = new Panel();
								pa.AutoScroll = true;
								pa.Dock = DockStyle.Fill;
								pa.AllowDrop = true;
								pa.DragDrop += new DragEventHandler(fdirekt.panel_DragDrop);
								pa.DragEnter += new DragEventHandler(fdirekt.panel_DragEnter);
								tb.Controls.Add(pa);
								fdirekt.tabControl1.TabPages.Add(tb);
							}
							break;
						}
					case "FormMain": {
							// Only stored here; MainForm_Load applies the bounds.
							left = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Left").Value);
							top = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Top").Value);
							width = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Width").Value);
							height = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Height").Value);
							break;
						}
					case "Elemente": {
							try {
								// Optional. If the attribute is missing or invalid the designer
								// value 603 stays.
								splitContainer1.SplitterDistance = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("SplitterDistanceVideo").Value);
							} catch (Exception) { }
							break;
						}
					case "PanelVariablen": {
							fvariablen.Left = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Left").Value);
							fvariablen.Top = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Top").Value);
							fvariablen.Width = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Width").Value);
							fvariablen.Height = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Height").Value);
							fvariablen.order = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("order").Value);
							// Visible is compared with "True", the text that bool produces when
							// the file is saved.
							fvariablen.Visible = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							variablenToolStripMenuItem.Checked = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							try {
								fvariablen.order = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("order").Value);
							} catch (Exception) { }
							break;
						}
					case "FormOutput": {
							// fOutput is created only here, so it exists only if the configuration
							// has a FormOutput node. BringToFront keeps the progress window above
							// the new window.
							fOutput = new Textausgabe();
							fOutput.Show();
							stform.BringToFront();
							Application.DoEvents();
							fOutput.Left = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Left").Value);
							fOutput.Top = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Top").Value);
							fOutput.Width = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Width").Value);
							fOutput.Height = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Height").Value);
							fOutput.Visible = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							textausgabeToolStripMenuItem.Checked = fOutput.Visible;
							break;
						}
					case "PanelSzenen": {
							fszenen.Left = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Left").Value);
							fszenen.Top = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Top").Value);
							fszenen.Width = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Width").Value);
							fszenen.Height = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Height").Value);
							fszenen.order = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("order").Value);
							fszenen.spSzenen.SplitterDistance = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Splitter").Value);
							fszenen.Visible = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							szenenToolStripMenuItem.Checked = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							try {
								fszenen.order = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("order").Value);
							} catch (Exception) { }
							break;
						}
					case "PanelSound": {
							fsound.Left = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Left").Value);
							fsound.Top = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Top").Value);
							fsound.Width = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Width").Value);
							fsound.Height = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Height").Value);
							fsound.order = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("order").Value);
							fsound.Visible = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							soundgesteuertToolStripMenuItem.Checked = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							break;
						}
					case "PanelAblauf": {
							fablauf.Left = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Left").Value);
							fablauf.Top = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Top").Value);
							fablauf.Width = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Width").Value);
							fablauf.Height = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Height").Value);
							fablauf.order = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("order").Value);
							fablauf.Visible = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							// Kept apart from fablauf.Visible so that Load and Shown can set it
							// again after the main window appears.
							mucAblaufVisible = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							ablaufToolStripMenuItem.Checked = fablauf.Visible;
							fablauf.spAblauf.SplitterDistance = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Splitter").Value);
							try {
								fablauf.order = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("order").Value);
							} catch (Exception) { }
							break;
						}
					case "PanelTabs": {
							fdirekt.BringToFront();
							fdirekt.Left = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Left").Value);
							fdirekt.Top = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Top").Value);
							fdirekt.Width = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Width").Value);
							fdirekt.Height = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("Height").Value);
							try {
								// Visible is optional for this window; without it the window stays
								// as shown.
								fdirekt.Visible = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
								direkteSteuerungToolStripMenuItem.Checked = konfgruppe.Attributes.GetNamedItem("Visible").Value == "True";
							} catch (Exception) { }
							try {
								fdirekt.order = Convert.ToInt32(konfgruppe.Attributes.GetNamedItem("order").Value);
							} catch (Exception) {}
							break;
						}
					default: break;
				}
			}
			tvElements.ContextMenuStrip = contextMenuStrip1;
			// All five windows get the same list instance.
			List<Form> formliste = new List<Form>();
			formliste.Add(fablauf);
			formliste.Add(fdirekt);
			formliste.Add(fszenen);
			formliste.Add(fvariablen);
			formliste.Add(fsound);
			fablauf.formList = formliste;
			fdirekt.formList = formliste;
			fszenen.formList = formliste;
			fvariablen.formList = formliste;
			fsound.formList = formliste;
			// Brings the windows to the front by descending order, so the one with order 0 ends up
			// on top. With orders 0 and 2 the window with order 2 comes forward first and is then
			// covered by order 0. Windows with an order outside 0 to 5 are not moved.
			for (int counter = 5; counter >= 0; counter--) {
				// The cast assumes that every listed form implements ISubform.
				foreach (ISubform fenster in formliste) {
					if (fenster.getOrder() == counter) {
						fenster.BringToFront();
					}
				}
			}
			stform.lInfo.Text = "DMX Default setzen";
			stform.progressBar1.Increment(progressIncrement);
			Application.DoEvents();
			// The defaults are collected from the finished tree and sent once, so the fixtures
			// start from their configured values.
			updateDMXDefault();
			dmx.SendData(dmxdefault);
			// The snapshot is taken only when the interface has an input buffer; otherwise
			// alteInWerte stays all zero.
			if (dmx.inoutwerte != null) {
				for (int i = 0; i < 512; i++) alteInWerte[i] = dmx.inoutwerte[i];
			}
			stform.Close();
			stform = null;
			// Startup sending is done; the flag is cleared on dmx here.
			dmx.startup = false;
		}

		/// <summary>
		/// Parses an "A,R,G,B" attribute into a colour. With four parts it uses Color.FromArgb in
		/// that order, so "255,10,20,30" gives alpha 255, red 10, green 20, blue 30. Any other
		/// number of parts gives White. A missing attribute, a non-number or a part outside 0..255
		/// (FromArgb throws) ends in the catch, which returns Wheat.
		/// </summary>
		private Color getFarbeDMXVisual(XmlAttributeCollection atts, string attname) {
			Color c = Color.Wheat;
			try {
				string konf = atts.GetNamedItem(attname).Value;
				string[] werte = konf.Split(',');
				if (werte.Length == 4) {
					c = Color.FromArgb(Convert.ToInt16(werte[0]), Convert.ToInt16(werte[1]), Convert.ToInt16(werte[2]), Convert.ToInt16(werte[3]));
				} else {
					c = Color.White;
				}
			} catch (Exception) {
				kachel1 = Color.Black;
				return c;
			}
			return c;
		}

		/// <summary>
		/// Rebuilds the interface menu: one item per serial port found, then the fixed items uDMX,
		/// DMX FX5, Art-Net and DMX Dummy, each wired to SchnittstelleClick. comName chooses which
		/// item is activated.
		/// </summary>
		private void dmxports(string comName) {
			dmxmenu.DropDownItems.Clear();
			ToolStripMenuItem comPort;
			ToolStripMenuItem checkedItem = null;
			bool found = false;

			foreach (string name in SerialPort.GetPortNames())//alle com-Ports auf der Maschine
			{
				comPort = new ToolStripMenuItem(name);
				comPort.Click += SchnittstelleClick;
				dmxmenu.DropDownItems.Add(comPort);
				// A serial port matches only by exact name.
				if (name == comName) {
					comPort.Checked = true;
					checkedItem = comPort;
					found = true;
				}
			}

			//uDMX hinzufügen
			comPort = new ToolStripMenuItem("uDMX");
			comPort.Click += SchnittstelleClick;
			dmxmenu.DropDownItems.Add(comPort);
			if (comName == "uDMX") {
				checkedItem = comPort;
				found = true;
			}
			//DMXFX5 hinzufügen
			comPort = new ToolStripMenuItem("DMX FX5");
			comPort.Click += SchnittstelleClick;
			dmxmenu.DropDownItems.Add(comPort);
			if (comName == "DMXFX5") {
				checkedItem = comPort;
				found = true;
			}
			//ArtNet hinzufügen
			comPort = new ToolStripMenuItem("Art-Net");
			comPort.Click += SchnittstelleClick;
			dmxmenu.DropDownItems.Add(comPort);
			if (comName == "Art-Net") {
				checkedItem = comPort;
				found = true;
			}
			//Dummy hinzufügen.

			comPort = new ToolStripMenuItem("DMX Dummy");
			comPort.Click += SchnittstelleClick;
			dmxmenu.DropDownItems.Add(comPort);
			// Dummy is checked up front, so an item stays checked when nothing else matches.
			comPort.Checked = true;
			// For "dummy" the Dummy item stays checked and SchnittstelleClick is not called. For a
			// found name SchnittstelleClick activates that item and moves the check mark. For an
			// unknown name, such as a COM port that is gone, a message is shown and Dummy stays
			// checked.
			if (comName == "dummy") {
				checkedItem = comPort;
			} else if (found) {
				SchnittstelleClick(checkedItem, null);
			} else if (comName != "" && comName != "uDMX" && comName != "dummy") {
				MessageBox.Show("Die gespeicherte DMX-Schnittstelle konnte nicht gefunden werden.");
			}
		}

		private List<DMXElement> getElementsByKanal(int kanal) {
			List<DMXElement> elemente = new List<DMXElement>();
			DMXElement element;
			TreeNode node = tvElements.Nodes[0];
			foreach (TreeNode gruppennode in node.Nodes) {
				foreach (TreeNode childnode in gruppennode.Nodes) {
					element = (DMXElement)childnode;
					// A channel matches when any of its getKanal values for the keys "1-1", "2-1"
					// or "3-1" equals kanal.
					if (element.getKanal("1-1") == kanal ||
						element.getKanal("2-1") == kanal ||
						element.getKanal("3-1") == kanal) {
						elemente.Add(element);
					}
				}
				if (elemente != null) {
					break;
				}
			}
			return elemente;
		}

		/// <summary>
		/// Writes the whole configuration anew from the current state and saves it. It is called
		/// with menu EventArgs from "Beenden", with the closing arguments from myClosing and with
		/// null from "Konfiguration speichern"; the end of the method separates these cases.
		/// </summary>
		private void BeendenToolStripMenuItemClick(object sender, EventArgs e) {
			// The loaded document is emptied and reused, so nothing from the file read at startup
			// survives unless it is written again below.
			konfig.RemoveAll();
			XmlNode root = konfig.CreateElement("DMXKonfiguration");
			konfig.AppendChild(root);
			XmlAttribute att = konfig.CreateAttribute("idcounter");
			// The counters are written so that ids handed out after a restart do not collide with
			// existing ones.
			att.InnerText = "" + idcounter;
			root.Attributes.Append(att);
			att = konfig.CreateAttribute("gruppenidcounter");
			att.InnerText = "" + gruppenIdcounter;
			root.Attributes.Append(att);
			att = konfig.CreateAttribute("kachel1");
			// Colours are written as "A,R,G,B", the format getFarbeDMXVisual reads.
			att.InnerText = "" + kachel1.A + "," + kachel1.R + "," + kachel1.G + "," + kachel1.B;
			root.Attributes.Append(att);
			att = konfig.CreateAttribute("kachel2");
			att.InnerText = "" + kachel2.A + "," + kachel2.R + "," + kachel2.G + "," + kachel2.B;
			root.Attributes.Append(att);
			att = konfig.CreateAttribute("hintergrund");
			att.InnerText = "" + hintergrund.A + "," + hintergrund.R + "," + hintergrund.G + "," + hintergrund.B;
			root.Attributes.Append(att);
			att = konfig.CreateAttribute("comName");
			// A null interface name is written as an empty string. At the next start that keeps
			// Dummy checked without a message.
			att.InnerText = dmx.getComName() ?? "";
			root.Attributes.Append(att);

			XmlNode tabNode, node, gleafnode;
			// erstelle TabPages
			tabNode = konfig.CreateElement("TabPages");
			root.AppendChild(tabNode);
			foreach (TabPage tab in this.fdirekt.tabControl1.TabPages) {
				node = konfig.CreateElement(tab.Text.Replace(" ", "_"));
				tabNode.AppendChild(node);
			}
			// erstelle DMXElemente, DMXMaster
			foreach (TreeNode dmxgrupp in this.tvElements.Nodes) {
				tabNode = konfig.CreateElement(dmxgrupp.Text.Replace(" ", "_"));
				root.AppendChild(tabNode);
				foreach (TreeNode valuegrupp in dmxgrupp.Nodes){
					// Dispatch is by runtime type name; children of other types get no element.
					switch (valuegrupp.GetType().ToString()) {
						//erstelle Gruppen unter DMXElemente
						case "Lichtsteuerung.DMXGruppe": {
								node = konfig.CreateElement(((DMXGruppe)valuegrupp).gruppenname.Replace(" ", "_"));
								((DMXGruppe)valuegrupp).getAttributes(node, konfig);
								tabNode.AppendChild(node);
								foreach (DMXElement valueFine in valuegrupp.Nodes) {
									// Besides spaces, "/" is dropped because XML names may not
									// contain it. The loader restores only spaces, so "Pan/Tilt"
									// comes back as "PanTilt".
									gleafnode = konfig.CreateElement(valueFine.Text.Replace(" ", "_").Replace("/", ""));
									valueFine.createNode(gleafnode, konfig, false);
									node.AppendChild(gleafnode);
								}
								break;
							}
						//erstelle Gruppen unter DMXMaster
						case "Lichtsteuerung.Mastergruppe": {
								node = konfig.CreateElement(valuegrupp.Text.Replace(" ", "_"));
								((Mastergruppe)valuegrupp).getAttributes(node, konfig);
								tabNode.AppendChild(node);
								foreach (Masterelement valueFine in valuegrupp.Nodes) {
									gleafnode = konfig.CreateElement(valueFine.Text.Replace(" ", "_").Replace("/", ""));
									valueFine.createNode(gleafnode, konfig, false);
									node.AppendChild(gleafnode);
								}
								break;
							}
					}
				}
			}
			// Panel/Fenster Pos
			node = konfig.CreateElement("FormMain");
			root.AppendChild(node);
			att = konfig.CreateAttribute("Left");
			att.InnerText = "" + this.Left;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Top");
			att.InnerText = "" + this.Top;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Width");
			att.InnerText = "" + this.Width;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Height");
			att.InnerText = "" + this.Height;
			node.Attributes.Append(att);

			node = konfig.CreateElement("Elemente");
			root.AppendChild(node);
			att = konfig.CreateAttribute("SplitterDistanceVideo");
			att.InnerText = "" + splitContainer1.SplitterDistance;
			node.Attributes.Append(att);

			node = konfig.CreateElement("PanelVariablen");
			root.AppendChild(node);
			att = konfig.CreateAttribute("Left");
			att.InnerText = "" + fvariablen.Left;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Top");
			att.InnerText = "" + fvariablen.Top;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Width");
			att.InnerText = "" + fvariablen.Width;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Height");
			att.InnerText = "" + fvariablen.Height;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Visible");
			att.InnerText = "" + fvariablen.Visible;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("order");
			att.InnerText = "" + fvariablen.order;
			node.Attributes.Append(att);

			node = konfig.CreateElement("FormOutput");
			root.AppendChild(node);
			att = konfig.CreateAttribute("Left");
			att.InnerText = "" + fOutput.Left;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Top");
			att.InnerText = "" + fOutput.Top;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Width");
			att.InnerText = "" + fOutput.Width;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Height");
			att.InnerText = "" + fOutput.Height;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Visible");
			att.InnerText = "" + fOutput.Visible;
			node.Attributes.Append(att);

			node = konfig.CreateElement("PanelSzenen");
			root.AppendChild(node);
			att = konfig.CreateAttribute("Left");
			att.InnerText = "" + fszenen.Left;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Top");
			att.InnerText = "" + fszenen.Top;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Width");
			att.InnerText = "" + fszenen.Width;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Height");
			att.InnerText = "" + fszenen.Height;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Splitter");
			att.InnerText = "" + fszenen.spSzenen.SplitterDistance;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Visible");
			att.InnerText = "" + fszenen.Visible;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("order");
			att.InnerText = "" + fszenen.order;
			node.Attributes.Append(att);

			node = konfig.CreateElement("PanelSound");
			root.AppendChild(node);
			att = konfig.CreateAttribute("Left");
			att.InnerText = "" + fsound.Left;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Top");
			att.InnerText = "" + fsound.Top;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Width");
			att.InnerText = "" + fsound.Width;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Height");
			att.InnerText = "" + fsound.Height;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Visible");
			att.InnerText = "" + fsound.Visible;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("order");
			att.InnerText = "" + fsound.order;
			node.Attributes.Append(att);

			node = konfig.CreateElement("PanelAblauf");
			root.AppendChild(node);
			att = konfig.CreateAttribute("Left");
			att.InnerText = "" + fablauf.Left;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Top");
			att.InnerText = "" + fablauf.Top;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Width");
			att.InnerText = "" + fablauf.Width;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Height");
			att.InnerText = "" + fablauf.Height;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Splitter");
			att.InnerText = "" + fablauf.spAblauf.SplitterDistance;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Visible");
			att.InnerText = "" + fablauf.Visible;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("order");
			att.InnerText = "" + fablauf.order;
			node.Attributes.Append(att);

			node = konfig.CreateElement("PanelTabs");
			root.AppendChild(node);
			att = konfig.CreateAttribute("Left");
			att.InnerText = "" + fdirekt.Left;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Top");
			att.InnerText = "" + fdirekt.Top;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Width");
			att.InnerText = "" + fdirekt.Width;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Height");
			att.InnerText = "" + fdirekt.Height;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("Visible");
			att.InnerText = "" + fdirekt.Visible;
			node.Attributes.Append(att);
			att = konfig.CreateAttribute("order");
			att.InnerText = "" + fdirekt.order;
			node.Attributes.Append(att);

			// Saved to the same path the constructor reads at startup.
			konfig.Save(Application.StartupPath + "\\Lichttroymekonfig.xml");
			// Cleared before the project question, so a later close does not ask about the
			// interface again.
			konfigChanged = false;
			if (projectChanged) {
				// On "No" a close triggered by myClosing is cancelled; from the menu the method
				// just returns without exiting.
				DialogResult result = MessageBox.Show("Das Projekt wurde geändert!\nTrotzdem beenden?", "Änderungen!", MessageBoxButtons.YesNo);
				if (result == DialogResult.No) {
					if (e is CancelEventArgs) {
						((CancelEventArgs)e).Cancel = true;
					}
					return;
				}
			}
			// A null e comes from "Konfiguration speichern", the closing arguments from the closing
			// handler. There the caller keeps control, and Exit is not called.
			if (e != null && !(e is CancelEventArgs)) {
				// Answered above, so the closing handler does not ask again.
				projectChanged = false;
				Application.Exit();
			}
		}
		private void speichernUnterToolStripMenuItem_Click(object sender, EventArgs e) {
			// An empty name makes SpeichernToolStripMenuItemClick show the save dialog.
			saveFileDialog.FileName = "";
			SpeichernToolStripMenuItemClick(sender, e);
		}

		/// <summary>
		/// Writes the project to saveFileDialog.FileName and asks for a name only when there is
		/// none yet. After a project has been opened the name is its file, so saving goes to that
		/// file after the older copies are shifted.
		/// </summary>
		private void SpeichernToolStripMenuItemClick(object sender, EventArgs e) {
			DialogResult dr;
			if (saveFileDialog.FileName == "") {
				saveFileDialog.Filter = "XML Dateien (*.xml)|*.xml";
				dr = saveFileDialog.ShowDialog(this);
				// Cancelling the dialog leaves FileName empty, so the second test ends the save.
				if (DialogResult.Abort == dr || saveFileDialog.FileName == "")
					return;
			}

			//speichere die aktuelle Konfiguration ab
			XmlDocument xmlspeicher = new XmlDocument();
			// The root is the first node of the document, which is what
			// ÖffnenToolStripMenuItemClick reads as FirstChild.
			XmlElement projektNode = xmlspeicher.CreateElement("DMXProjekt");
			xmlspeicher.AppendChild(projektNode);
			XmlAttribute att = xmlspeicher.CreateAttribute("Version");
			att.InnerText = "2";
			projektNode.Attributes.Append(att);
			att = xmlspeicher.CreateAttribute("StateCount");
			att.InnerText = "" + stateIdCount;
			projektNode.Attributes.Append(att);
			att = xmlspeicher.CreateAttribute("instanzcounter");
			att.InnerText = "" + projektinstanzcounter;
			projektNode.Attributes.Append(att);
			att = xmlspeicher.CreateAttribute("inOberflaeche");
			att.InnerText = "" + inOberflächeToolStripMenuItem.Checked;
			projektNode.Attributes.Append(att);
			att = xmlspeicher.CreateAttribute("Monitor1");
			att.InnerText = "" + tsmMonitor1.Checked;
			projektNode.Attributes.Append(att);
			att = xmlspeicher.CreateAttribute("Monitor2");
			att.InnerText = "" + tsmMonitor2.Checked;
			projektNode.Attributes.Append(att);
			att = xmlspeicher.CreateAttribute("PositionX");
			att.InnerText = "" + tbPositionX.Text ?? "";
			projektNode.Attributes.Append(att);
			att = xmlspeicher.CreateAttribute("PositionY");
			att.InnerText = "" + tbPositionY.Text ?? "";
			projektNode.Attributes.Append(att);
			att = xmlspeicher.CreateAttribute("Fullscreen");
			att.InnerText = "" + cbFullscreen.Checked;
			projektNode.Attributes.Append(att);

			//Szenen speichern
			XmlElement szenenNode = xmlspeicher.CreateElement("StateButtons");
			projektNode.AppendChild(szenenNode);
			// Every control in the scene panel is cast to DMXState. Each scene becomes one element
			// with its instances and direct commands as children.
			foreach (DMXState but in fszenen.pButton.Controls) {
				// Scene names go through kompatibel, so "Rot & Blau" becomes "Rot_*_Blau". On load
				// only underscores are turned back into spaces.
				XmlElement szene = xmlspeicher.CreateElement(kompatibel(but.Text));
				szenenNode.AppendChild(szene);

				att = xmlspeicher.CreateAttribute("Id");
				att.InnerText = "" + but.id;
				szene.Attributes.Append(att);

				att = xmlspeicher.CreateAttribute("setzeDefaultWerte");
				att.InnerText = "" + but.setzeDefaultWerte;
				szene.Attributes.Append(att);

				//die Instanz in der Szene abspeichern
				XmlElement instanz;
				DMXInstanz ins;
				foreach (object d in but.instanzpanel) {
					ins = (DMXInstanz)d;
					instanz = xmlspeicher.CreateElement(kompatibel(ins.Text));
					ins.makeXML(instanz, xmlspeicher);
					szene.AppendChild(instanz);
				}
				// dmxbefehle stays null for a scene without direct commands.
				if (but.dmxbefehle != null) {
					foreach (DMXBefehl dmxbefehl in but.dmxbefehle) {
						instanz = xmlspeicher.CreateElement("dmxbefehl");
						dmxbefehl.makeXML(instanz, xmlspeicher);
						szene.AppendChild(instanz);
					}
				}
			}

			//Abläufe speichern
			szenenNode = xmlspeicher.CreateElement("Ablaeufe");
			projektNode.AppendChild(szenenNode);
			// A sequence's name is written as the text content of its element, not as the element
			// name, so any characters are allowed; the loader finds it as the element's text node.
			foreach (Ablauf ablauf in fablauf.cbAblaeufe.Items) {
				XmlElement ablaufNode = xmlspeicher.CreateElement("Ablauf");
				ablaufNode.InnerText = ablauf.Name;
				szenenNode.AppendChild(ablaufNode);

				att = xmlspeicher.CreateAttribute("Musik");
				att.InnerText = ablauf.musik;
				ablaufNode.Attributes.Append(att);

				att = xmlspeicher.CreateAttribute("default");
				att.InnerText = "" + ablauf.defaultset;
				ablaufNode.Attributes.Append(att);

				att = xmlspeicher.CreateAttribute("endeset");
				att.InnerText = "" + ablauf.endeset;
				ablaufNode.Attributes.Append(att);

				att = xmlspeicher.CreateAttribute("infos");
				att.InnerText = ablauf.info;
				ablaufNode.Attributes.Append(att);

				XmlElement instanzenNode = xmlspeicher.CreateElement("Instanzen");
				ablaufNode.AppendChild(instanzenNode);
				XmlElement instanz;
				DMXInstanz ins;
				foreach (Object d in ablauf.pbAblauf.Controls) {
					ins = (DMXInstanz)d;
					// Instance names are escaped with XmlConvert.EncodeLocalName after spaces
					// become underscores, so characters that are invalid in names still give a
					// valid element.
					instanz = xmlspeicher.CreateElement(XmlConvert.EncodeLocalName(ins.Text.Replace(" ", "_")));
					ins.makeXML(instanz, xmlspeicher);
					instanzenNode.AppendChild(instanz);
				}

			}
			szenenNode = xmlspeicher.CreateElement("Variablen");
			projektNode.AppendChild(szenenNode);
			foreach (DMXVariable variable in fvariablen.pVariablen.Controls) {
				// Only spaces are replaced here. The loader takes the variable name from the
				// node's InnerText, not from the element name.
				XmlElement xml = xmlspeicher.CreateElement(variable.Text.Replace(" ", "_"));
				variable.makeXML(xml, xmlspeicher);
				szenenNode.AppendChild(xml);
			}
			//Mappings
			szenenNode = xmlspeicher.CreateElement("Mappings");
			projektNode.AppendChild(szenenNode);
			mappings.makeXML(szenenNode, xmlspeicher);
			// Keeps older versions of the file. If "a.xml" exists along with "a_1.xml" and
			// "a_2.xml", zaehler stops at 3, "a_2" moves to "a_3", "a_1" to "a_2", and "a.xml"
			// becomes "a_1.xml". The last four characters stripped are the ".xml" ending.
			if (File.Exists(saveFileDialog.FileName)) {
				// findet die erste freie Nummer für eine Kopie.
				int zaehler = 1;
				while (File.Exists(saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.Length - 4) + "_" + zaehler + ".xml")) {
					zaehler++;
				}
				//schiebt die Kopien einen höher.
				for (int i = zaehler - 1; i > 0; i--) {
					File.Move(saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.Length - 4) + "_" + i + ".xml",
							 saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.Length - 4) + "_" + (i + 1) + ".xml");
				}
				//verschiebt die aktuelle Datei mit Zaehler versehen 1.
				File.Move(saveFileDialog.FileName,
						 saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.Length - 4) + "_" + 1 + ".xml");
			}
			//speichert die Datei an ihrem Ort.
			xmlspeicher.Save(saveFileDialog.FileName);
			// The project counts as unchanged only after the file has been written.
			projectChanged = false;
			MessageBox.Show("Speichern abgeschlossen");
		}

		private void videoToolStripMenuItem_DropDownOpened(object sender, EventArgs e) {
			// The second monitor entry is offered only with at least two screens; otherwise
			// monitor 1 is forced. The two entries stay mutually exclusive.
			tsmMonitor2.Visible = Screen.AllScreens.Length >= 2;
			if (!tsmMonitor2.Visible) {
				tsmMonitor1.Checked = true;
			}
			tsmMonitor2.Checked = !tsmMonitor1.Checked;
		}

		private void tsmMonitor1_Click(object sender, EventArgs e) {
			tsmMonitor1.Checked = true;
			tsmMonitor2.Checked = false;
		}

		private void tsmMonitor2_Click(object sender, EventArgs e) {
			tsmMonitor2.Checked = true;
			tsmMonitor1.Checked = false;
		}

		/// <summary>
		/// Maps characters for element names: spaces to "_", and both "\" and "&amp;" to "*".
		/// </summary>
		private String kompatibel(String p) {
			return p.Replace(" ", "_").Replace("\\", "*").Replace("&", "*");
		}

		/// <summary>
		/// Reverses kompatibel only partly: "*" always becomes "\", so a former "&amp;" comes back
		/// as "\".
		/// </summary>
		private String kompatibelBack(String p) {
			return p.Replace("_", " ").Replace("*", "\\");
		}

		/// <summary>
		/// Replaces the current project with a file. Sequences, scenes and variables are cleared
		/// first, then rebuilt from the file's sections, and their instances are tied to tree
		/// elements by id.
		/// </summary>
		private void ÖffnenToolStripMenuItemClick(object sender, EventArgs e) {

			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.Title = "Öffnen eines DMXProjekts";
			fileDlg.Filter = "XML Dateien (*.xml)|*.xml";
			DialogResult dr = fileDlg.ShowDialog(this);
			if (dr == System.Windows.Forms.DialogResult.OK) {
				// Only the instances of the currently shown sequence panel are removed; the
				// sequence list itself is cleared next.
				if (fablauf.ablauf != null) {
					fablauf.ablauf.pbAblauf.Controls.Clear();
				}
				fablauf.cbAblaeufe.Items.Clear();
				fszenen.pButton.Controls.Clear();
				fvariablen.pVariablen.Controls.Clear();
				saveFileDialog.FileName = fileDlg.FileName;
				String s = fileDlg.FileName;
				// Keeps the text after the last backslash for the title, so "Shows\Gala\a.xml"
				// gives "a.xml".
				while (s.Contains("\\")) {
					s = s.Substring(s.IndexOf('\\') + 1);
				}
				this.Text = "Lichtsteuerung - " + s;
				XmlDocument xmllese = new XmlDocument();
				xmllese.Load(fileDlg.FileName);

				XmlNode lesen = xmllese.FirstChild;
				try {
					// Optional, and 0 when missing; the scene loop below raises it to the highest
					// Id found.
					stateIdCount = Convert.ToInt32(lesen.Attributes.GetNamedItem("StateCount").Value);
				} catch (Exception) {
					 stateIdCount = 0; 
				}
				
				
				try {
					// The project root written by SpeichernToolStripMenuItemClick has no "default"
					// attribute, so for such files the catch sets the box to checked.
					fablauf.cbdefaultWerteAblauf.Checked = lesen.Attributes.GetNamedItem("default").Value == "True";
				} catch (Exception) {
						fablauf.cbdefaultWerteAblauf.Checked = true;
				}
				// Required: without "instanzcounter" this throws.
				projektinstanzcounter = Convert.ToInt32(lesen.Attributes.GetNamedItem("instanzcounter").Value);
				try {
					this.inOberflächeToolStripMenuItem.Checked = lesen.Attributes.GetNamedItem("inOberflaeche").Value.ToString() == "True";
				} catch (Exception) { }
				try {
					this.tsmMonitor1.Checked = lesen.Attributes.GetNamedItem("Monitor1").Value.ToString() == "True";
				} catch (Exception) { }
				try {
					this.tsmMonitor2.Checked = lesen.Attributes.GetNamedItem("Monitor2").Value.ToString() == "True";
				} catch (Exception) { }
				try {
					this.tbPositionX.Text = lesen.Attributes.GetNamedItem("PositionX").Value.ToString();
				} catch (Exception) { }
				try {
					this.tbPositionY.Text = lesen.Attributes.GetNamedItem("PositionY").Value.ToString();
				} catch (Exception) { }
				try {
					this.cbFullscreen.Checked = lesen.Attributes.GetNamedItem("Fullscreen").Value.ToString() == "True";
				} catch (Exception) { }
				DMXInstanz aktivinstanz = null;
				// Sections are handled in file order. Saved files put StateButtons before
				// Ablaeufe, so scenes exist when a sequence's scene instances call
				// fszenen.getState.
				foreach (XmlNode konfgruppe in lesen) {
					switch (konfgruppe.Name) {
						case "Ablaeufe": {
								foreach (XmlNode ablauf in konfgruppe) {
									Ablauf aktivablauf = new Ablauf();
									// Starting panel size; the panel widens below when an instance
									// reaches past it.
									aktivablauf.pbAblauf.Width = 2000;
									aktivablauf.pbAblauf.Height = 100;
									aktivablauf.pbAblauf.Paint += new PaintEventHandler(fablauf.PbAblaufPaint);
									aktivablauf.pbAblauf.MouseDown += new MouseEventHandler(fablauf.pbAblauf_MouseDown);
									aktivablauf.pbAblauf.ContextMenuStrip = fablauf.contextMenuAblauf;
									// Musik is required on every sequence; default, endeset and
									// infos are optional.
									aktivablauf.musik = ablauf.Attributes.GetNamedItem("Musik").Value;
									try {
										aktivablauf.defaultset = ablauf.Attributes.GetNamedItem("default").Value == "True";
										aktivablauf.endeset = ablauf.Attributes.GetNamedItem("endeset").Value == "True";
									} catch (Exception) {
										/* beim Laden einer alten version */
									}
									try {
										aktivablauf.info = ablauf.Attributes.GetNamedItem("infos").Value;
									} catch (Exception) {
										/* beim Laden einer alten version */
									}
									foreach (XmlNode elements in ablauf) {
										//suche den XmlNode
										if (elements.NodeType.ToString() == "Text") {
											aktivablauf.Name = elements.Value;
											//trage in die ComboBox drop down ein und wähle diese aus.
											fablauf.cbAblaeufe.Items.Add(aktivablauf);
											//baue die Medien zusammen
											if (aktivablauf.musik != "") {
												//falls die Datei bereits im Medien Puffer ist.
												if (!fablauf.mci.enthalten(aktivablauf.MusikVideodatei)) { 
													// öffne die alte Datei
													try { 
														// The length is read in milliseconds, and dmxwerte
														// gets one slot per 250 ms plus 100 spare. A 60000
														// ms file gives 240 + 100 = 340 slots.
														fablauf.mci.Open(aktivablauf.musik,
														"mpegvideo",
														this.pbVideo,
														aktivablauf.MusikVideodatei);
														//setze das Zahlenformat auf ms.
														fablauf.mci.SetTimeFormat("ms", aktivablauf.MusikVideodatei);
														//erstelle das Array der DMX- Befehle
														aktivablauf.dmxwerte = new List<DMXBefehl>[Convert.ToInt64(fablauf.mci.GetLength(aktivablauf.MusikVideodatei)) / 250 + 100];
													} catch (Exception ex) {
														// im Fehlerfall
														MessageBox.Show("Die Musik " + aktivablauf.musik + " für den Ablauf " + aktivablauf.MusikVideodatei + " wurde nicht gefunden." +
															"\nBitte laden Sie eine neue Datei zur Medienwiedergabe.\n" + ex.Message,
															"MCI Error");
														// On a failed open the alias is closed, and the
														// sequence stays in the list without dmxwerte.
														if (aktivablauf != null) {
															fablauf.mci.Close(aktivablauf.MusikVideodatei);
														}
													}
												}
											}

										} else if (elements.Name == "Instanzen") {
											// Without an "Instanztyp" attribute an instance is
											// treated as a single channel (the default branch).
											foreach (XmlNode instanzen in elements) {
												String Instanztyp;
												try {
													Instanztyp = instanzen.Attributes.GetNamedItem("Instanztyp").Value;
												} catch (Exception) { Instanztyp = "DMXElement"; }
												switch (Instanztyp) {
													case "DMXState": {
															// A scene instance refers to the scene by its id
															// through fszenen.getState; the scene itself is not
															// looked up in the tree.
															int eid = Convert.ToInt32(instanzen.Attributes.GetNamedItem("DMXState").Value);
															aktivinstanz = new DMXInstanz(dmx, fvariablen.pVariablen.Controls,
																fszenen.getState(eid), aktivablauf.pbAblauf.Controls, fablauf.linstanzpos, this, eid);
															aktivinstanz.setAttributes(instanzen);
															aktivinstanz.ContextMenuStrip = fablauf.contextMenuInstanz;
															aktivablauf.pbAblauf.Controls.Add(aktivinstanz);
															break;
														}
													case "Master": {
															int melementId = Convert.ToInt32(instanzen.Attributes.GetNamedItem("Masterelement").Value);
															int id = Convert.ToInt32(instanzen.Attributes.GetNamedItem("id").Value);
															Masterelement mel = (Masterelement)getElement(melementId, "Masterelement");
															if (mel != null) {
																aktivinstanz = new DMXInstanz(dmx, fvariablen.pVariablen.Controls,
																	mel, aktivablauf.pbAblauf.Controls, fablauf.linstanzpos, null, id);
																aktivinstanz.setAttributes(instanzen);
																aktivinstanz.ContextMenuStrip = fablauf.contextMenuInstanz;
																aktivablauf.pbAblauf.Controls.Add(aktivinstanz);
															}
															break;
														}
													case "Gruppe": {
															// A group instance is resolved by group id. Its
															// second child node is taken as the list of
															// per-channel instances, which are rebuilt from the
															// file; channels that are not found are skipped.
															int gruppenid = Convert.ToInt32(instanzen.Attributes.GetNamedItem("Gruppe").InnerText);
															int id = Convert.ToInt32(instanzen.Attributes.GetNamedItem("id").Value);
															DMXGruppe dmxgruppe = (DMXGruppe)getElement(gruppenid, "Gruppe");
															if (dmxgruppe != null) {
																aktivinstanz = new DMXInstanz(dmx, fvariablen.pVariablen.Controls,
																	dmxgruppe, aktivablauf.pbAblauf.Controls, fablauf.linstanzpos, null, id);
																aktivinstanz.setAttributes(instanzen);

																aktivinstanz.gruppeninstanzen.Clear();
																foreach (XmlNode einzelinstanz in instanzen.ChildNodes[1]) {
																	int einzelid = Convert.ToInt32(einzelinstanz.Attributes.GetNamedItem("DMXElement").Value);
																	id = Convert.ToInt32(einzelinstanz.Attributes.GetNamedItem("id").Value);
																	DMXObject gelement = getElement(einzelid, "DMXElement");
																	if (gelement != null) {
																		DMXInstanz instanz = new DMXInstanz(dmx, fvariablen.pVariablen.Controls,
																			gelement, aktivablauf.pbAblauf.Controls, fablauf.linstanzpos, this, id);
																		instanz.setAttributes(einzelinstanz);
																		instanz.ContextMenuStrip = fablauf.contextMenuInstanz;
																		aktivinstanz.gruppeninstanzen.Add(instanz);
																	}
																}

																aktivinstanz.ContextMenuStrip = fablauf.contextMenuInstanz;
																aktivablauf.pbAblauf.Controls.Add(aktivinstanz);
															}
															break;
														}
													default: {
															int eid = Convert.ToInt32(instanzen.Attributes.GetNamedItem("DMXElement").Value);
															int id = Convert.ToInt32(instanzen.Attributes.GetNamedItem("id").Value);
															DMXObject element = getElement(eid, "DMXElement");
															if (element != null) {
																aktivinstanz = new DMXInstanz(dmx, fvariablen.pVariablen.Controls,
																	element, aktivablauf.pbAblauf.Controls, fablauf.linstanzpos, this, id);
																aktivinstanz.setAttributes(instanzen);
																aktivinstanz.ContextMenuStrip = fablauf.contextMenuInstanz;
																aktivablauf.pbAblauf.Controls.Add(aktivinstanz);
															}
															break;
														}
												}
												// Widens the panel to 10% beyond the right edge of
												// the instance: Left 1900 and Width 300 give 2200,
												// which exceeds 2000, so the width becomes 2420.
												if (aktivinstanz != null) {
													// verändere die Breite des Panels der Ablaufkonfiguration,
													//je nach dem welche Instanz gerade das rechteste Element ist.
													if (aktivablauf.pbAblauf.Width < aktivinstanz.Left + aktivinstanz.Width) {
														aktivablauf.pbAblauf.Width = (int)((aktivinstanz.Left + aktivinstanz.Width) * 1.1);
													}
												}
											}
										}
									}
								}
								break;
							}
						case "Variablen": {
								foreach (XmlNode variablenName in konfgruppe) {
									// The variable is bound to the channel with this id;
									// getElement gives null if there is none.
									int id = Convert.ToInt32(variablenName.Attributes.GetNamedItem("DMXElement").Value);
									DMXVariable variable = new DMXVariable(variablenName.InnerText.Replace("_", " "),
										(DMXElement)getElement(id, "DMXElement"), dmx, fvariablen.pVariablen.Controls, this);
									variable.setAttributes(variablenName);
									fvariablen.pVariablen.Controls.Add(variable);
								}
								break;
							}
						case "StateButtons": {

								foreach (XmlNode statenamen in konfgruppe) {
									// Keeps the counter at least at the highest loaded id.
									int stateId = Convert.ToInt32(statenamen.Attributes.GetNamedItem("Id").Value);
									if (stateIdCount < stateId) {
										stateIdCount = stateId;
									}
									DMXState dmxstate = new DMXState(statenamen.Name.Replace("_", " "), fszenen.stateMenu, this, fszenen.pbSzenen, stateId, dmx);
									try {
										dmxstate.setzeDefaultWerte = statenamen.Attributes.GetNamedItem("setzeDefaultWerte").Value.ToString() == "True";
									} catch (Exception) { }
									fszenen.pButton.Controls.Add(dmxstate);

									foreach (XmlNode einzelnewerte in statenamen) {
										switch (einzelnewerte.Name) {
											case "dmxbefehl": {
													// lade den direkten Befehl eines Buttons:
													int[] kanal = new int[1];
													// Created with one channel slot and value 0, then
													// filled from the node by setAttributes.
													DMXBefehl dmxBefehl = new DMXBefehl(kanal, 0, Type.Befehlsart.normal);
													dmxBefehl.setAttributes(einzelnewerte);
													if (dmxstate.dmxbefehle == null) {
														dmxstate.dmxbefehle = new List<DMXBefehl>();
													}
													dmxstate.dmxbefehle.Add(dmxBefehl);
													break;
												}
											default: {
													String Instanztyp;
													try {
														Instanztyp = einzelnewerte.Attributes.GetNamedItem("Instanztyp").Value;
													} catch (Exception) { Instanztyp = "DMXElement"; }
													switch (Instanztyp) {
														// "Element" and a missing type both read a
														// DMXElement id; unresolved ids add no instance.
														case "Element": {
																int eid = Convert.ToInt32(einzelnewerte.Attributes.GetNamedItem("DMXElement").Value);
																int id = Convert.ToInt32(einzelnewerte.Attributes.GetNamedItem("id").Value);
																if (getElement(eid, "DMXElement") != null) {
																	DMXInstanz ins = new DMXInstanz(dmx, fvariablen.pVariablen.Controls,
																		getElement(eid, "DMXElement"), fszenen.pbSzenen.Controls, fablauf.linstanzpos, this, id);
																	ins.setAttributes(einzelnewerte);
																	ins.ContextMenuStrip = fablauf.contextMenuInstanz;
																	dmxstate.instanzpanel.Add(ins);
																}
																break;
															}
														case "Master": {
																int mid = Convert.ToInt32(einzelnewerte.Attributes.GetNamedItem("Masterelement").Value);
																int id = Convert.ToInt32(einzelnewerte.Attributes.GetNamedItem("id").Value);
																Masterelement mel = (Masterelement)getElement(mid, "Masterelement");
																if (mel != null) {
																	DMXInstanz ins = new DMXInstanz(dmx, fvariablen.pVariablen.Controls,
																		mel, fszenen.pbSzenen.Controls, fablauf.linstanzpos, null, id);
																	ins.setAttributes(einzelnewerte);
																	ins.ContextMenuStrip = fablauf.contextMenuInstanz;
																	dmxstate.instanzpanel.Add(ins);
																}
																break;
															}
														default: {
																int eid = Convert.ToInt32(einzelnewerte.Attributes.GetNamedItem("DMXElement").Value);
																int id = Convert.ToInt32(einzelnewerte.Attributes.GetNamedItem("id").Value);
																if (getElement(eid, "DMXElement") != null) {
																	DMXInstanz ins = new DMXInstanz(dmx, fvariablen.pVariablen.Controls,
																		getElement(eid, "DMXElement"), fszenen.pbSzenen.Controls, fablauf.linstanzpos, this, id);
																	ins.setAttributes(einzelnewerte);
																	ins.ContextMenuStrip = fablauf.contextMenuInstanz;
																	dmxstate.instanzpanel.Add(ins);
																}
																break;
															}
													}
													break;
												}
										}
									}
								}
								break;
							}
						case "Mappings": {
								// Cleared and refilled in place. dmx.inout may hold this same
								// object, so an active mapping sees the new entries.
								mappings.Clear();
								//hole alle mappings
								foreach (XmlNode mapping in konfgruppe) {
									INOUTMapping map = new INOUTMapping(mapping);
									mappings.Add(map);
								}
								break;
							}
						default: break;
					}
				}
				//erzeuge die Befehle für die DMXInstanzen
				foreach (DMXState state in fszenen.pButton.Controls) {
					state.setCommands();
				}
				fszenen.stateKonfig = false;
				projectChanged = false;
				// Selects the first loaded sequence when there is one.
				if (fablauf.cbAblaeufe.Items.Count > 0) {
					fablauf.cbAblaeufe.SelectedIndex = 0;
				}
				MessageBox.Show("Das Projekt ist geladen!");
			}
		}

		/// <summary>
		/// Finds a tree object by id and type. For "Gruppe" it compares the groups directly below
		/// each root; otherwise it compares the leaves whose runtime type name is "Lichtsteuerung."
		/// + typ. Both roots are searched, and the first match wins or null is returned.
		/// getElement(7, "Masterelement") skips channels with id 7.
		/// </summary>
		private DMXObject getElement(int id, string typ) {
			DMXObject element = null;
			bool found = false;
			foreach (TreeNode elemente in tvElements.Nodes) {
				if (found) {
					break;
				}
				foreach (TreeNode gruppen in elemente.Nodes) {
					if (found) {
						break;
					}
					if (typ == "Gruppe") {
						// Every node directly below a root is cast to DMXObject here.
						if (((DMXObject)gruppen).id == id) {
						found = true;
						element = (DMXObject)gruppen;
						break;
						}
					} else {
						foreach (TreeNode einzel in gruppen.Nodes) {
							if (einzel.GetType().ToString() == "Lichtsteuerung." + typ) {
								DMXObject currentOb = (DMXObject)einzel;
								if (currentOb.id == id) {
									element = (DMXObject)einzel;
									found = true;
									break;
								}
							}
						}
					}

				}
			}
			return element;
		}

		/// <summary>
		/// Chooses the interface by the item's text; any other text is taken as a serial port name
		/// and that port is opened. dmxports also calls it directly with null event arguments.
		/// </summary>
		private void SchnittstelleClick(object sender, EventArgs e) {
			if (((ToolStripMenuItem)sender).Text == "DMX Dummy") {
				dmx.setKonf("dummy");
			} else if (((ToolStripMenuItem)sender).Text == "uDMX") {
				dmx.setKonf("uDMX");
			} else if (((ToolStripMenuItem)sender).Text == "DMX FX5") {
				dmx.setKonf("DMX FX5");
			} else if (((ToolStripMenuItem)sender).Text == "Art-Net") {
				dmx.setKonf("Art-Net");
			} else {
				dmx.setKonf("Com");
				dmx.setComName(((ToolStripMenuItem)sender).Text);
				dmx.openPort();
			}
			// An interface with DMX input (DMX FX5) needs the input timer, which stops itself without.
			tDMXInValues.Enabled = dmx.inoutwerte != null;
			// Radio-style: every entry is unchecked, then the chosen one is checked.
			foreach (ToolStripMenuItem i in dmxmenu.DropDownItems) {
				i.Checked = false;
			}
			((ToolStripMenuItem)sender).Checked = true;
		}

		/// <summary>
		/// Shows only the entries that fit the type of the selected node. Without a selection it
		/// returns before the reset, so the previous visibility stays.
		/// </summary>
		private void ContextMenuStrip1Opening(object sender, CancelEventArgs e) {
			if (tvElements.SelectedNode == null) {
				return;
			}
			TreeNode node = tvElements.SelectedNode;
			neuGruppe.Visible = false;
			aendernGruppe.Visible = false;
			neuKanal.Visible = false;
			aendernKanal.Visible = false;
			einfuegen.Visible = false;
			geraetSpeichern.Visible = false;
			geraetLaden.Visible = true;
			this.Löschen.Visible = true;
			this.kopieren.Visible = true;
			this.neuMasterGruppe.Visible = false;
			this.masterelementÄndern.Visible = false;
			this.mastergruppeÄndern.Visible = false;
			this.neuesMasterelement.Visible = false;
			this.neuMasterGruppe.Visible = false;
			this.ErstelleMastergruppe.Visible = false;
			// Entries that this method never changes, such as "nach oben", "nach unten" and
			// "VisualDMX einrichten", stay visible for every node.
			switch (node.GetType().ToString()) {
				case "Lichtsteuerung.DMXElement": {
						aendernKanal.Visible = true;
						break;
					}
				case "Lichtsteuerung.DMXGruppe": {
						aendernGruppe.Visible = true;
						neuKanal.Visible = true;
						geraetSpeichern.Visible = true;
						break;
					}
				case "Lichtsteuerung.Mastergruppe": {
						neuesMasterelement.Visible = true;
						mastergruppeÄndern.Visible = true;
						break;
					}
				case "Lichtsteuerung.Masterelement": {
						masterelementÄndern.Visible = true;
						break;
					}
				// The two plain root nodes share one type and are told apart by their text.
				case "System.Windows.Forms.TreeNode": {// Grundknoten DMXElemente
						if (node.Text == "DMXElemente") {
							neuGruppe.Visible = true;
							geraetLaden.Visible = true;
							this.Löschen.Visible = true;
							this.kopieren.Visible = false;
						} else if (node.Text == "DMXMaster") {
							this.neuMasterGruppe.Visible = true;
							this.Löschen.Visible = true;
							this.kopieren.Visible = false;
							this.ErstelleMastergruppe.Visible = true;
						}
						break;
					}
				default: return;
			}
		}

		/// <summary>
		/// Dispatches by the clicked entry's text, so the cases must match the texts set in
		/// InitializeComponent.
		/// </summary>
		private void ContextMenuStrip1ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			// Closed first so the modal dialogs below do not open over the menu.
			contextMenuStrip1.Close();
			String menu = e.ClickedItem.Text;
			TreeNode node = null;
			DMXObject auswahl = null;
			// A cast from TreeNode to DMXObject fails for the plain root nodes. In that case the
			// node goes into node and auswahl stays null.
			try {
				auswahl = (DMXObject)tvElements.SelectedNode;
			} catch (Exception) {
				node = tvElements.SelectedNode;
			}
			AbstractDMXKonfig konfig = null; 
			switch (menu) {
				case "Gruppe ändern": {

						konfig = new GruppenKonfig(auswahl, tvElements.Nodes[0]);
						konfig.ShowDialog(this);
						konfigChanged = true;
						break;
					}
				case "Mastergruppe ändern": {
						
						konfig = new MastergruppenKonfig((Mastergruppe)auswahl, tvElements.Nodes[0]);
						konfig.ShowDialog(this);
						konfigChanged = true;
						break;
					}
				case "neue Gruppe": {
						// A new group draws its id from gruppenIdcounter as it is created.
						DMXGruppe gruppe = new DMXGruppe("neue Gruppe", gruppenIdcounter++);
						node.Nodes.Add(gruppe);
						konfig = new GruppenKonfig(gruppe, tvElements.Nodes[0]);
						konfig.ShowDialog(this);
						konfigChanged = true;
						break;
					}
				case "neue Mastergruppe": {
						Mastergruppe mast = new Mastergruppe("neuer Master");
						node.Nodes.Add(mast);
						MastergruppenKonfig mkonfig = new MastergruppenKonfig(mast, tvElements.Nodes[0]);
						mkonfig.ShowDialog(this);
						konfigChanged = true;
						break;
					}
				case "Mastergruppe aus gleichen Geräten": {
						Mastergruppe mast = new Mastergruppe("neuer Master");
						node.Nodes.Add(mast);
						ErstelleMastergruppe ekonfig = new ErstelleMastergruppe(mast, tvElements.Nodes[0],this);
						ekonfig.ShowDialog();
						konfigChanged = true;
						break;
					}
				case "neues Masterelement": {
						// A new master element draws its id from idcounter, the counter shared
						// with channels.
						Masterelement mast = new Masterelement("neues Element",null,idcounter++,this);
						auswahl.Nodes.Add(mast);
						mast.Text = "neues Element";
						mast.mastergruppe = (Mastergruppe)auswahl;
						MasterelementKonfig mkonfig = new MasterelementKonfig(mast, tvElements.Nodes[0]);
						mkonfig.ShowDialog(this);
						konfigChanged = true;
						break;
					}
				case "Masterelement ändern": {
						konfig = new MasterelementKonfig((Masterelement)auswahl, tvElements.Nodes[0]);
						konfig.ShowDialog(this);
						konfigChanged = true;
						// Master element defaults are recomputed but not sent here; "Kanal ändern"
						// also sends them.
						updateDMXDefault();
						break;
					}
				case "Gerät laden": {
					this.ladeGeraet();
						break;
					}
				case "Gerät speichern": {
						((DMXGruppe)auswahl).saveGeraet();
						break;
					}
				case "Kanal ändern": {
						konfig = new ElementKonfig((DMXElement)auswahl, tvElements.Nodes[0]);
						konfig.ShowDialog(this);
						konfigChanged = true;
						updateDMXDefault();
						dmx.SendData(dmxdefault);
						break;
					}
				case "neuer Kanal": {
						DMXElement element = new DMXElement("neuer Kanal", fdirekt.tabControl1, dmx, idcounter++, this);
						auswahl.Nodes.Add(element);
						element.dmxGruppe = (DMXGruppe)auswahl;
						element.relativ = element.relativ ? true : false;
						konfig = new ElementKonfig(element, tvElements.Nodes[0]);
						konfig.ShowDialog(this);
						konfigChanged = true;
						updateDMXDefault();
						dmx.SendData(dmxdefault);
						break;
					}
				case "Vorgang ändern": {//findet keine Verwendung mehr
						MessageBox.Show("Aus dem Quellcode herausgenommen, da es wohl nicht mehr benötigt wird?");
						break;
					}
				case "Kopieren": {
						kanalKopie = null;
						gruppeKopie = null;
						if (auswahl.GetType().ToString() == "Lichtsteuerung.DMXElement") {
							kanalKopie = ((DMXElement)auswahl);
						} else if (auswahl.GetType().ToString() == "Lichtsteuerung.DMXGruppe") {
							gruppeKopie = ((DMXGruppe)auswahl);
						}
						break;
					}
				case "Einfügen": {
						if (auswahl.GetType().ToString() == "Lichtsteuerung.DMXGruppe" & kanalKopie != null) {
							auswahl.Nodes.Add(kanalKopie);
						} else if (auswahl.GetType().ToString() == "System.Windows.Forms.TreeNode" & gruppeKopie != null) {
							auswahl.Nodes.Add(gruppeKopie);
						}
						konfigChanged = true;
						break;
					}
				case "nach oben": {
						if (auswahl == null || auswahl.Parent == null) { return; }
						List<TreeNode> nodelist = new List<TreeNode>();
						TreeNode parent = auswahl.Parent;
						// The first node cannot move up.
						if (parent.Nodes[0] == auswahl) {
							return;
						}
						for (int i = 0; i < parent.Nodes.Count; i++) {
							// Rebuilds the child list with auswahl placed in front of the node it
							// used to follow. Example: A,B,C with auswahl = C gives A,C,B.
							if (parent.Nodes.Count > (i + 1) && parent.Nodes[(i + 1)] == auswahl) { nodelist.Add(auswahl); }
							if (parent.Nodes[i] != auswahl) { nodelist.Add(parent.Nodes[i]); }
						}
						// TreeNodeCollection has no move, so the children are cleared and re-added
						// in the new order, then the selection is restored.
						parent.Nodes.Clear();
						foreach (TreeNode i in nodelist) {
							parent.Nodes.Add(i);
						}
						tvElements.SelectedNode = auswahl;
						konfigChanged = true;
						break;
					}
				case "nach unten": {
						if (auswahl == null || auswahl.Parent == null) { return; }
						List<TreeNode> nodelist = new List<TreeNode>();
						TreeNode parent = auswahl.Parent;
						// The last node cannot move down.
						if (parent.Nodes[parent.Nodes.Count - 1] == auswahl) {
							return;
						}
						// Mirror of "nach oben": auswahl is placed right after the node that followed
						// it. Example: A,B,C with auswahl = A gives B,A,C.
						for (int i = 0; i < parent.Nodes.Count; i++) {
							if (parent.Nodes[i] != auswahl) { nodelist.Add(parent.Nodes[i]); }
							if ((i - 1) >= 0 && parent.Nodes[(i - 1)] == auswahl) { nodelist.Add(auswahl); }
						}
						parent.Nodes.Clear();
						foreach (TreeNode i in nodelist) {
							parent.Nodes.Add(i);
						}
						tvElements.SelectedNode = auswahl;
						konfigChanged = true;
						break;
					}
				case "VisualDMX einrichten": {
						// The visual setup receives the selected node and the DMXVisual instance
						// held by dmx.
						DMXVisualKonfig dx = new DMXVisualKonfig(tvElements.SelectedNode,this,dmx.dmxvisual);
						dx.Show(this);
						break;
						}
				default: return;

			}
		}

		/// <summary>
		/// Walks roots, groups and leaves, and appends each leaf's default commands in tree order.
		/// Leaves of both roots contribute, channels and master elements alike.
		/// </summary>
		private void updateDMXDefault() {
			dmxdefault.Clear();
			foreach (TreeNode elemente in tvElements.Nodes) {
				foreach (TreeNode gruppe in elemente.Nodes) {
					foreach (TreeNode einzel in gruppe.Nodes) {
						// Every leaf is cast to DMXObject.
						IEnumerable<DMXBefehl> befehle = ((DMXObject)einzel).getDefaultCommand();
						foreach (DMXBefehl befehl in befehle) {
							dmxdefault.Add(befehl);
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes the selected tree node. The two root nodes are protected and groups need
		/// confirmation. tvElements_KeyUp also calls it with null arguments for the Delete key.
		/// </summary>
		private void LöschenClick(object sender, EventArgs e) {
			if (tvElements.SelectedNode == null) {
				return;
			}
			// TreeNode.ToString yields "TreeNode: " plus the text, which is how the two root nodes
			// are recognised.
			if (tvElements.SelectedNode.ToString() == "TreeNode: DMXElemente" || tvElements.SelectedNode.ToString() == "TreeNode: DMXMaster") {
				return;
			}
			if (tvElements.SelectedNode.GetType().ToString() == "Lichtsteuerung.DMXGruppe" ||
				tvElements.SelectedNode.GetType().ToString() == "Lichtsteuerung.Mastergruppe") {
				DialogResult a = MessageBox.Show("Achtung - Gruppe wird gelöscht ...", "Achtung", MessageBoxButtons.OKCancel);
				if (a == DialogResult.Cancel) {
					return;
				}
			}
			tvElements.SelectedNode.Remove();
			konfigChanged = true;
			// Defaults are recomputed after removal but not sent.
			updateDMXDefault();
		}

		/// <summary>
		/// Runs only if the interface or the project was changed. For a changed interface "Yes"
		/// saves the config through the exit routine without calling Exit; "No" still asks about
		/// unsaved project changes; "Cancel" keeps the form open. A changed project alone is only
		/// asked about.
		/// </summary>
		private void myClosing(Object sender, System.ComponentModel.CancelEventArgs myEventArg) {
			if (konfigChanged || projectChanged) {
				// Without interface changes no question is asked here, and the default branch
				// handles the project question.
				switch (konfigChanged ? MessageBox.Show("Die Oberfläche wurde geändert. Sollen die Änderungen gespeichert werden?", "Änderungen", MessageBoxButtons.YesNoCancel) : DialogResult.No) {
					case DialogResult.Cancel: {
							myEventArg.Cancel = true;
							break;
						}
					case DialogResult.Yes: {
							// The closing arguments are passed on, so the exit routine saves, may
							// cancel on "No" and does not call Application.Exit itself.
							BeendenToolStripMenuItemClick(null, myEventArg);
							break;
						}
					default: {
							if (projectChanged) {
								DialogResult result = MessageBox.Show("Das Projekt enthält Änderungen!\nTrotzdem beenden?", "Änderungen", MessageBoxButtons.YesNo);
								if (result == DialogResult.No) {
									myEventArg.Cancel = true;
								}
							}
							break;
						}
				}
			}
		}

		/// <summary>
		/// Stores every dragged item, but starts a drag only for channels, groups and master
		/// elements; the root nodes start none.
		/// </summary>
		private void TvElementsItemDrag(object sender, ItemDragEventArgs e) {
			dragedObject = e.Item;
			if (e.Item.GetType().ToString() == "Lichtsteuerung.DMXElement") {
				DMXElement itemDnD = (DMXElement)e.Item;
				if (itemDnD != null) {
					tvElements.DoDragDrop(itemDnD, DragDropEffects.Copy);
				}
			} else if (e.Item.GetType().ToString() == "Lichtsteuerung.DMXGruppe") {
				DMXGruppe itemDnD = (DMXGruppe)e.Item;
				if (itemDnD != null) {
					tvElements.DoDragDrop(itemDnD, DragDropEffects.Copy);
				}
			} else if (e.Item.GetType().ToString() == "Lichtsteuerung.Masterelement") {
				Masterelement itemDnD = (Masterelement)e.Item;
				if (itemDnD != null) {
					tvElements.DoDragDrop(itemDnD, DragDropEffects.Copy);
				}
			}
		}

		/// <summary>
		/// Shared handler for all view entries, switched on their text. CheckOnClick has already
		/// toggled Checked before Click runs, so Visible follows the new state.
		/// </summary>
		private void TextausgabeToolStripMenuItemClick(object sender, EventArgs e) {
			ToolStripMenuItem ti = (ToolStripMenuItem)sender;
			switch (ti.Text) {
				case "Textausgabe": {
						fOutput.Visible = ti.Checked;
						if (fOutput.Visible) {
							// Moves the output window back onto the primary screen and enforces
							// 600 × 400. On a 1920 wide area, Left 1800 and Width 600 reach 2400,
							// so Left becomes 0.
							if (fOutput.Left < 0 || fOutput.Left + fOutput.Width > Screen.PrimaryScreen.WorkingArea.Width) fOutput.Left = 0;
							if (fOutput.Top < 0 || fOutput.Top + fOutput.Height > Screen.PrimaryScreen.WorkingArea.Height) fOutput.Top = 0;
							if (fOutput.Width < 600) fOutput.Width = 600;
							if (fOutput.Height < 400) fOutput.Height = 400;
						}
						fOutput.ControlBox = false;
						fOutput.BringToFront();
						break;
					}
				case "Szenen": {
						fszenen.Visible = ti.Checked;
						fszenen.BringToFront();
						break;
					}
				case "Variablen": {
						fvariablen.Visible = ti.Checked;
						fvariablen.BringToFront();
						break;
					}
				case "Ablauf": {
						fablauf.Visible = ti.Checked;
						fablauf.BringToFront();
						break;
					}
				case "Soundgesteuert": {
						fsound.Visible = ti.Checked;
						fsound.BringToFront();
						break;
					}
				case "Direkte Steuerung": {
						fdirekt.Visible = ti.Checked;
						fdirekt.BringToFront();
						break;
					}
				default: break;
			}
			// Showing or hiding a window counts as an interface change that myClosing offers to
			// save.
			konfigChanged = true;
		}

		private void Button1Click(object sender, EventArgs e) {
			primfakt pf = new primfakt();
			pf.zerlege(1024);
			pf.ausgabe(this.fOutput.rtbOutput);
		}

		private void TextausgabeLöschenToolStripMenuItemClick(object sender, EventArgs e) {
			fOutput.rtbOutput.Text = "";
		}

		private void tabPage2_DragEnter(object sender, DragEventArgs e) {
			fOutput.rtbOutput.AppendText(dragedObject.GetType().ToString() + "\n");
			// Only channels and master elements may be dropped; for other types the effect stays
			// None.
			if (dragedObject.GetType().ToString() == "Lichtsteuerung.DMXElement" || dragedObject.GetType().ToString() == "Lichtsteuerung.Masterelement") {
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void tvElements_MouseClick(object sender, MouseEventArgs e) {
			this.tvElements.BringToFront();
		}

		/// <summary>
		/// Adds a device from a file as a new group under the first root. Every channel gets a
		/// fresh id, then the user enters name, short name and base channel.
		/// </summary>
		private void ladeGeraet() {
			// OpenFileDialog
			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.Title = "Laden von Gerätedefinitionen";
			// Opens in the "Geräte" folder below the startup path.
			fileDlg.InitialDirectory = Application.StartupPath+"\\Geräte\\";
			DialogResult dr = fileDlg.ShowDialog(this);
			if (dr == DialogResult.OK) {
				XmlDocument saveFile = new XmlDocument();
				saveFile.Load(fileDlg.FileName);
				XmlNode rootNode = saveFile.FirstChild;
				//hole den Rootknoten
				TreeNode gruppenknoten = tvElements.Nodes[0];
				// erstelle die Gruppe
				DMXElement dmxel;
				// The group name comes from the root's InnerText, with "_" as space and "*" as
				// "\".
				DMXGruppe gruppe = new DMXGruppe(rootNode.InnerText.Replace("_", " ").Replace("*", "\\"),0);
				gruppe.setAttributes(rootNode);
				// The id from the file would duplicate the saved group's id.
				gruppe.id = this.gruppenIdcounter++;
				gruppenknoten.Nodes.Add(gruppe);
				//lade alle Kinder.
				foreach (XmlNode wert in rootNode) {
					// The group's text node and its visualkonfig are no channels.
					if (wert.Name != "#text" && wert.Name != "visualkonfig") {
						dmxel = new DMXElement(wert.Name.Replace("_", " "), fdirekt.tabControl1, dmx, 0, this);
						dmxel.setWerte(wert, gruppe);
						dmxel.id = idcounter++;
						gruppe.Nodes.Add(dmxel);
					}
				}
				//ändere den Namen der Gruppe und aller anderen Texte und Kürzel
				StringKlasse sk = new StringKlasse();
				sk.Text = gruppe.gruppenname;
				InputBox ib = new InputBox(sk);
				ib.Text = "Bitte Gerätenamen eingeben";
				ib.label1.Text ="Bitte neuen Gerätenamen eingeben";
				ib.ShowDialog();
				gruppe.gruppenname = sk.Text;
				sk.Text = gruppe.kuerzel;
				ib = new InputBox(sk);
				ib.Text = "Bitte Gerätekürzel eingeben";
				ib.label1.Text = "Bitte Kürzel für dieses Gerät eingeben";
				ib.ShowDialog();
				gruppe.kuerzel = sk.Text;
				sk.Text = "" + gruppe.kanal;
				ib = new InputBox(sk);
				ib.Text = "Bitte Kanal eingeben";
				ib.label1.Text = "Neuen Basiskanal eingeben";
				bool eingabe = false;
				// Repeats until the input is a whole number from 0 to 512. "600" parses but only
				// reopens the box, while "abc" also shows an error.
				while(!eingabe){
					ib.ShowDialog();
					try{
						gruppe.kanal = Convert.ToInt32(sk.Text);
						if (gruppe.kanal >= 0 && gruppe.kanal <= 512) {
							eingabe = true;
						}
					}catch (Exception ex) {
						MessageBox.Show("Der eingegebene Kanal ist ungültig, bitte erneut eingeben.\n" + ex);
					}
				}
				// Shown the way the loader builds it at the next start.
				gruppe.Text = gruppe.gruppenname + " K:" + ((gruppe.relativ ? gruppe.kanal : 0) + 1);
				konfigChanged = true;
			}
		}

		/// <summary>
		/// Stops the 3D view and the scenes when the form closes.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (dmx.dmxvisual != null) {
				dmx.dmxvisual.stop3D();
				dmx.dmxvisual = null;
			}
			fszenen.stop();
			
		}

		/// <summary>
		/// Lists the occupation of channels 1 to 511 in the output window. Master groups are
		/// skipped by the type test before the cast, so inaktiv is read only for device groups;
		/// inactive groups are skipped too. A channel used by two devices has zaehler 2 and is
		/// printed in red.
		/// </summary>
		private void kanalbelegungAusgebenToolStripMenuItem_Click(object sender, EventArgs e) {
			String[] text = new String[512];
			int[] zaehler = new int[512];
			for (int i = 0; i < 511; i++) {
				zaehler[i]=0;
			}
			//Gehe die gesamte Hierarchie runter
			foreach (TreeNode dmxelemente in tvElements.Nodes) {//DMXElemente
				foreach (TreeNode gruppen in dmxelemente.Nodes) {//Gruppen
					if (gruppen.GetType().ToString() != "Lichtsteuerung.Mastergruppe" && !((DMXGruppe)gruppen).inaktiv) {
						foreach (TreeNode elemente in gruppen.Nodes) {
							if (elemente.GetType().ToString() != "Lichtsteuerung.Masterelement") {
								((DMXElement)elemente).getKanaele(zaehler, text);
							}
						}
					}
				}

			}
			this.fOutput.rtbOutput.Clear();
			for (int i = 1; i < 512; i++) {
				if (text[i] != null) {
					if (zaehler[i] > 1) {
						this.fOutput.rtbOutput.SelectionColor = Color.Red;
					} else {
						fOutput.rtbOutput.SelectionColor = Color.Black;
					}
					fOutput.rtbOutput.AppendText("" + i + ":" + text[i] + "\r\n");
				} else {
					fOutput.rtbOutput.AppendText("" + i + ":" + "\r\n");
				}
			}
			fOutput.rtbOutput.BringToFront();
		}

		private void textausgabeLöschenToolStripMenuItem_Click(object sender, EventArgs e) {
			this.fOutput.rtbOutput.Clear();
		}

		private void aktualisiereComPortsToolStripMenuItem_Click(object sender, EventArgs e) {
			// The active interface is passed, so its entry stays the checked one.
			dmxports(dmx.getComName() ?? "");
		}

		private void werteAufKanäleSchreibenToolStripMenuItem_Click(object sender, EventArgs e) {
			//Debugausgabe
			int kanal = 2;
			int kanalPlus = 2;
			// Alternates on each click: the first click sends 255, the next 0.
			if (testwert == 0) testwert = 255; else testwert = 0;
			List<DMXBefehl> daten = new List<DMXBefehl>();
			// kanal and kanalPlus are both 2, so one command for channel 2 is sent.
			for (int i = kanal; i <= kanalPlus; i++) {
				daten.Add(new DMXBefehl(new int[1] { i }, testwert, Type.Befehlsart.normal));
			}
			dmx.SendData(daten);
		}

		private void declareUdmxToolStripMenuItem_Click(object sender, EventArgs e) {
			uDMX udmx = new uDMX();
			// Runs the uDMX configuration routine.
			udmx.configure();
		}

		private void MainForm_Load(object sender, EventArgs e) {
			// Mono places MDI children anew when the main window appears, unless they are placed
			// manually; the positions come from the config.
			foreach (Form f in MdiChildren) f.StartPosition = FormStartPosition.Manual;
			// The bounds stored by the constructor are applied here, before the window is first
			// shown.
			this.Top = top;
			this.Left = left;
			this.Width = width;
			this.Height = height;
			this.fablauf.Visible = mucAblaufVisible;
			this.ablaufToolStripMenuItem.Checked = mucAblaufVisible;
		}

		/// <summary>
		/// Mono shows every MDI child that was shown once when the main window appears, so the
		/// visibility read from the config is set again once it is shown.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e) {
			// Each window follows its view menu check mark, which was set from the configuration.
			fdirekt.Visible = direkteSteuerungToolStripMenuItem.Checked;
			fszenen.Visible = szenenToolStripMenuItem.Checked;
			fvariablen.Visible = variablenToolStripMenuItem.Checked;
			fsound.Visible = soundgesteuertToolStripMenuItem.Checked;
			fablauf.Visible = mucAblaufVisible;
		}

		/// <summary>
		/// Imports the variables from another project file. For each variable it asks whether to
		/// create it when its name is new or to overwrite its values when it exists. In the dialog
		/// Yes applies to this variable, Retry to all remaining ones, and No skips it.
		/// </summary>
		private void variablenImportierenToolStripMenuItem_Click(object sender, EventArgs e) {
			// OpenFileDialog
			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.Title = "Import von Variablen";
			fileDlg.Filter = "XML Dateien (*.xml)|*.xml";
			DialogResult dr = fileDlg.ShowDialog(this);
			if (dr == DialogResult.OK) {
				XmlDocument saveFile = new XmlDocument();
				saveFile.Load(fileDlg.FileName);
				XmlNode rootNode = saveFile.FirstChild;
				//hole den Rootknoten
				DMXVariable variable;
				bool alleAnlegen = false;
				bool alleUeberschreiben = false;
				bool neuanlegen = false;
				bool ueberschreiben = false;
				foreach (XmlNode datenbestand in rootNode) {
					if (datenbestand.Name == "Variablen") {
						foreach (XmlNode konfnode in datenbestand) {
							int id = Convert.ToInt32(konfnode.Attributes.GetNamedItem("DMXElement").Value);
							// Built from the file in any case and bound to the local channel with
							// the same id; it is only added if creation is confirmed.
							DMXVariable importierteVariable = new DMXVariable(konfnode.InnerText.Replace("_", " "),
								(DMXElement)getElement(id, "DMXElement"), dmx, fvariablen.pVariablen.Controls, this);
							importierteVariable.setAttributes(konfnode);

							//suche ob die Variable bereits existiert
							variable = null;
							// Variables are matched by display text alone.
							foreach (DMXVariable vorhandeneVariable in fvariablen.pVariablen.Controls) {
								if (importierteVariable.Text == vorhandeneVariable.Text) {
									variable = vorhandeneVariable;
									break;
								}
							}
							//falls die Variable nicht existiert, frage nach, ob diese neu angelegt werden soll.
							neuanlegen = false;
							ueberschreiben = false;
							if (variable == null) {//wenn neu angelegt werden muß
								if (!alleAnlegen) {//den Merker noch nicht gesetzt hat - fragen
									Variablenanlage vana = new Variablenanlage();
									vana.richTextBox1.Text = "Die Variable existiert imaktuellen Projekt nicht. Soll die Variable angelegt werden?";
									switch (vana.ShowDialog(this)) {
										case DialogResult.Yes: {
												neuanlegen = true;
												break;
											}
										case DialogResult.Retry: {
												alleAnlegen = true;
												break;
										}
										case DialogResult.No: { break; }
									}
								}
								if (alleAnlegen || neuanlegen) {
									fvariablen.pVariablen.Controls.Add(importierteVariable);
								}
							} else {//wird überschrieben
									if (!alleUeberschreiben) {
									Variablenanlage vana = new Variablenanlage();
									vana.richTextBox1.Text = "Die Variable existiert. \r\nSoll der Wert überschrieben werden?";
									switch (vana.ShowDialog(this)) {
										case DialogResult.Yes: {
												ueberschreiben = true;
												break;
											}
										case DialogResult.Retry: {
												alleUeberschreiben = true;
												break;
											}
										case DialogResult.No: { break; }
									}
								}
								// Overwriting copies only Wert and Wert2 into the existing
								// variable.
								if (alleUeberschreiben || ueberschreiben) {
									variable.Wert = importierteVariable.Wert;
									variable.Wert2 = importierteVariable.Wert2;
								}
							}
						}
					}
				}
				// Set even when nothing was taken over.
				projectChanged = true;
			}
		}

		private void anzahlMonitoreToolStripMenuItem_Click(object sender, EventArgs e) {
			int anzahl = SystemInformation.MonitorCount;
			MessageBox.Show("Anzahl der Monitore " + anzahl);
		}

		private void markierungenLöschenToolStripMenuItem_Click(object sender, EventArgs e) {
			// Resets the marking colour and empties the copy list of the sequence window.
			foreach (DMXInstanz instanz in fablauf.kopierliste) {
				instanz.BackColor = Color.White;
			}
			fablauf.kopierliste.Clear();
		}

		private void positionierungspanelToolStripMenuItem_Click(object sender, EventArgs e) {
			// The positioning panel works on the mirror channels collected at startup.
			PosPanel pp = new PosPanel(spiegelliste, dmx, this);
			pp.Show();
		}

		private void mappingEingebenToolStripMenuItem_Click(object sender, EventArgs e) {
			// The form edits the same mappings object, so changes reach dmx.inout directly while
			// mapping is active.
			MappingForm mf = new MappingForm(this.mappings);
			mf.Show();
		}

		private void mappingVerwendenToolStripMenuItem_Click(object sender, EventArgs e) {
			// CheckOnClick has already updated Checked; a null dmx.inout turns mapping off.
			if (mappingVerwendenToolStripMenuItem.Checked) {
				dmx.inout = mappings;
			} else {
				dmx.inout = null;
			}
		}

		/// <summary>
		/// Stops itself if there is no input buffer. Otherwise it sends the program value for every
		/// channel whose input differs from the last tick (at first from the startup snapshot), so
		/// DMX sends a mapped input's new value on its output channels. Channel numbers are 1-based:
		/// index 0 is channel 1.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e) {
			if (dmx == null || dmx.inoutwerte == null) {
				this.tDMXInValues.Enabled = false;
				return;
			}
			List<DMXBefehl> befehle = new List<DMXBefehl>();
			for (int i = 0; i < 512; i++) {
				if (alteInWerte[i] != dmx.inoutwerte[i]) {
					alteInWerte[i] = dmx.inoutwerte[i];
					// The sent value is the program's own value for the channel, not the input
					// value. A change at index 4 sends channel 5 with dmx.getWertProg(5).
					befehle.Add(new DMXBefehl(new int[1] { i + 1 }, dmx.getWertProg(i + 1), Type.Befehlsart.normal));
				}
			}
			// Sent on every tick, even when no input changed and the list is empty.
			dmx.SendData(befehle);
		}

		private void artNetKonfigurierenToolStripMenuItem_Click(object sender, EventArgs e) {
			// The Art-Net window receives the client list held by the Art-Net part of dmx.
			ArtNetKonfig akf = new ArtNetKonfig(dmx.dmxartnet.clients); 
			akf.Show(this);
		}

		private void überToolStripMenuItem_Click(object sender, EventArgs e) {
			MessageBox.Show("Programmiert von Max Mustermann\n\nArt-Net™ Designed by and Copyright Artistic Licence Holdings Ltd");
		}

		private void dLLCheckToolStripMenuItem_Click(object sender, EventArgs e) {
			AssemblyName assemblyName = System.Reflection.AssemblyName.GetAssemblyName("uDMX.dll");

		}

		private void Mainform_Key(object sender, KeyEventArgs e) {
			// KeyPreview is on and the handler is bound to both KeyDown and KeyUp, so shift
			// follows Shift while the form has focus.
			if (e.Shift) {
				shift = true;
			} else {
				shift = false;
			}
		}

		private void dMXVisualToolStripMenuItem_Click(object sender, EventArgs e) {
			// CheckOnClick has already toggled the entry. Checking builds the 3D view from the
			// groups of the first root and passes the stored colours; unchecking stops it and
			// clears the reference, as on closing.
			if (dMXVisualToolStripMenuItem.Checked) {
				dmx.dmxvisual = new DMXVisual(this.tvElements.Nodes[0].Nodes);
				dmx.dmxvisual.start();
				MessageBox.Show(this, "Die visuelle Darstellung beeinträchtigt die Performanz!");
				dmx.dmxvisual.addLights();
				this.dmx.aktualisiereVisual();
				dmx.dmxvisual.setOptionen(kachel1, kachel2, hintergrund);
			} else {
				if (dmx.dmxvisual != null) {
					dmx.dmxvisual.stop3D();
					dmx.dmxvisual = null;
				}
			}
		}

		private void optionenDMXVisualToolStripMenuItem_Click(object sender, EventArgs e) {
			DMXVisualOptionen dov = new DMXVisualOptionen(this);
			// Modal; the options dialog gets this form and so its colour fields.
			dov.ShowDialog(this);
		}

		private void tvElements_KeyUp(object sender, KeyEventArgs e) {
			// The Delete key takes the same path as the "loeschen" entry.
			if (e.KeyCode == Keys.Delete) {
				LöschenClick(null, null);
			}
		}

		private void konfigurationSpeichernToolStripMenuItem_Click(object sender, EventArgs e) {
			// A null argument makes the exit routine save the configuration without asking or
			// exiting.
			BeendenToolStripMenuItemClick(null, null);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the menus, the context menu, the tree and the video picture box, and wires the
		/// handlers. The context menu entries without their own Click handler are served by
		/// ContextMenuStrip1ItemClicked by their text. The input timer is enabled from the start
		/// with its default interval and turns itself off at the first tick when the interface has
		/// no input buffer.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new MenuStrip();
			this.dateiToolStripMenuItem = new ToolStripMenuItem();
			this.öffnenToolStripMenuItem = new ToolStripMenuItem();
			this.speichernToolStripMenuItem = new ToolStripMenuItem();
			this.speichernUnterToolStripMenuItem = new ToolStripMenuItem();
			this.konfigurationSpeichernToolStripMenuItem = new ToolStripMenuItem();
			this.variablenImportierenToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.dmxmenu = new ToolStripMenuItem();
			this.aktualisiereComPortsToolStripMenuItem = new ToolStripMenuItem();
			this.declareUdmxToolStripMenuItem = new ToolStripMenuItem();
			this.artNetKonfigurierenToolStripMenuItem = new ToolStripMenuItem();
			this.dMXVisualToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.beendenToolStripMenuItem = new ToolStripMenuItem();
			this.bearbeitenToolStripMenuItem = new ToolStripMenuItem();
			this.textausgabeLöschenToolStripMenuItem = new ToolStripMenuItem();
			this.dMXINDMXOutKonfigurationToolStripMenuItem = new ToolStripMenuItem();
			this.mappingEingebenToolStripMenuItem = new ToolStripMenuItem();
			this.mappingVerwendenToolStripMenuItem = new ToolStripMenuItem();
			this.anischtToolStripMenuItem = new ToolStripMenuItem();
			this.direkteSteuerungToolStripMenuItem = new ToolStripMenuItem();
			this.szenenToolStripMenuItem = new ToolStripMenuItem();
			this.variablenToolStripMenuItem = new ToolStripMenuItem();
			this.ablaufToolStripMenuItem = new ToolStripMenuItem();
			this.soundgesteuertToolStripMenuItem = new ToolStripMenuItem();
			this.textausgabeToolStripMenuItem = new ToolStripMenuItem();
			this.optionenToolStripMenuItem = new ToolStripMenuItem();
			this.kanalbelegungAusgebenToolStripMenuItem = new ToolStripMenuItem();
			this.werteAufKanäleSchreibenToolStripMenuItem = new ToolStripMenuItem();
			this.positionierungspanelToolStripMenuItem = new ToolStripMenuItem();
			this.optionenDMXVisualToolStripMenuItem = new ToolStripMenuItem();
			this.videoToolStripMenuItem = new ToolStripMenuItem();
			this.inOberflächeToolStripMenuItem = new ToolStripMenuItem();
			this.monitorToolStripMenuItem = new ToolStripMenuItem();
			this.tsmMonitor1 = new ToolStripMenuItem();
			this.tsmMonitor2 = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.xPositionToolStripMenuItem = new ToolStripMenuItem();
			this.tbPositionX = new ToolStripTextBox();
			this.yPositionToolStripMenuItem = new ToolStripMenuItem();
			this.tbPositionY = new ToolStripTextBox();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.cbFullscreen = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.dLLCheckToolStripMenuItem = new ToolStripMenuItem();
			this.überToolStripMenuItem = new ToolStripMenuItem();
			this.toolStrip1 = new ToolStrip();
			this.toolStripButton2 = new ToolStripButton();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.toolStripButton1 = new ToolStripButton();
			this.saveFileDialog = new SaveFileDialog();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.neuGruppe = new ToolStripMenuItem();
			this.aendernGruppe = new ToolStripMenuItem();
			this.neuKanal = new ToolStripMenuItem();
			this.aendernKanal = new ToolStripMenuItem();
			this.neuMasterGruppe = new ToolStripMenuItem();
			this.ErstelleMastergruppe = new ToolStripMenuItem();
			this.neuesMasterelement = new ToolStripMenuItem();
			this.masterelementÄndern = new ToolStripMenuItem();
			this.mastergruppeÄndern = new ToolStripMenuItem();
			this.kopieren = new ToolStripMenuItem();
			this.einfuegen = new ToolStripMenuItem();
			this.Löschen = new ToolStripMenuItem();
			this.geraetSpeichern = new ToolStripMenuItem();
			this.geraetLaden = new ToolStripMenuItem();
			this.nachoben = new ToolStripMenuItem();
			this.nachunten = new ToolStripMenuItem();
			this.visualDMXEinrichtenToolStripMenuItem = new ToolStripMenuItem();
			this.tvElements = new TreeView();
			this.splitContainer1 = new SplitContainer();
			this.pbVideo = new PictureBox();
			this.tDMXInValues = new Timer(this.components);
			this.menuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			((ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((ISupportInitialize)(this.pbVideo)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.AllowItemReorder = true;
			this.menuStrip1.AllowMerge = false;
			this.menuStrip1.GripStyle = ToolStripGripStyle.Visible;
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
				this.dateiToolStripMenuItem,
				this.bearbeitenToolStripMenuItem,
				this.anischtToolStripMenuItem,
				this.optionenToolStripMenuItem,
				this.videoToolStripMenuItem,
				this.toolStripMenuItem1});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(1371, 28);
			this.menuStrip1.Stretch = false;
			this.menuStrip1.TabIndex = 16;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// dateiToolStripMenuItem
			// 
			this.dateiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.öffnenToolStripMenuItem,
				this.speichernToolStripMenuItem,
				this.speichernUnterToolStripMenuItem,
				this.konfigurationSpeichernToolStripMenuItem,
				this.variablenImportierenToolStripMenuItem,
				this.toolStripSeparator1,
				this.dmxmenu,
				this.aktualisiereComPortsToolStripMenuItem,
				this.declareUdmxToolStripMenuItem,
				this.artNetKonfigurierenToolStripMenuItem,
				this.dMXVisualToolStripMenuItem,
				this.toolStripSeparator3,
				this.beendenToolStripMenuItem});
			this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
			this.dateiToolStripMenuItem.Size = new Size(57, 24);
			this.dateiToolStripMenuItem.Text = "Datei";
			// 
			// öffnenToolStripMenuItem
			// 
			this.öffnenToolStripMenuItem.Name = "öffnenToolStripMenuItem";
			this.öffnenToolStripMenuItem.Size = new Size(256, 24);
			this.öffnenToolStripMenuItem.Text = "Öffnen";
			this.öffnenToolStripMenuItem.Click += new EventHandler(this.ÖffnenToolStripMenuItemClick);
			// 
			// speichernToolStripMenuItem
			// 
			this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
			this.speichernToolStripMenuItem.Size = new Size(256, 24);
			this.speichernToolStripMenuItem.Text = "Speichern";
			this.speichernToolStripMenuItem.Click += new EventHandler(this.SpeichernToolStripMenuItemClick);
			// 
			// speichernUnterToolStripMenuItem
			// 
			this.speichernUnterToolStripMenuItem.Name = "speichernUnterToolStripMenuItem";
			this.speichernUnterToolStripMenuItem.Size = new Size(256, 24);
			this.speichernUnterToolStripMenuItem.Text = "Speichern unter";
			this.speichernUnterToolStripMenuItem.Click += new EventHandler(this.speichernUnterToolStripMenuItem_Click);
			// 
			// konfigurationSpeichernToolStripMenuItem
			// 
			this.konfigurationSpeichernToolStripMenuItem.Name = "konfigurationSpeichernToolStripMenuItem";
			this.konfigurationSpeichernToolStripMenuItem.Size = new Size(256, 24);
			this.konfigurationSpeichernToolStripMenuItem.Text = "Konfiguration speichern";
			this.konfigurationSpeichernToolStripMenuItem.Click += new EventHandler(this.konfigurationSpeichernToolStripMenuItem_Click);
			// 
			// variablenImportierenToolStripMenuItem
			// 
			this.variablenImportierenToolStripMenuItem.Name = "variablenImportierenToolStripMenuItem";
			this.variablenImportierenToolStripMenuItem.Size = new Size(256, 24);
			this.variablenImportierenToolStripMenuItem.Text = "Variablen importieren";
			this.variablenImportierenToolStripMenuItem.Click += new EventHandler(this.variablenImportierenToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(253, 6);
			// 
			// dmxmenu
			// 
			this.dmxmenu.Name = "dmxmenu";
			this.dmxmenu.Size = new Size(256, 24);
			this.dmxmenu.Text = "DMX Schnittstellenauswahl";
			// 
			// aktualisiereComPortsToolStripMenuItem
			// 
			this.aktualisiereComPortsToolStripMenuItem.Name = "aktualisiereComPortsToolStripMenuItem";
			this.aktualisiereComPortsToolStripMenuItem.Size = new Size(256, 24);
			this.aktualisiereComPortsToolStripMenuItem.Text = "aktualisiere Com Ports";
			this.aktualisiereComPortsToolStripMenuItem.Click += new EventHandler(this.aktualisiereComPortsToolStripMenuItem_Click);
			// 
			// declareUdmxToolStripMenuItem
			// 
			this.declareUdmxToolStripMenuItem.Name = "declareUdmxToolStripMenuItem";
			this.declareUdmxToolStripMenuItem.Size = new Size(256, 24);
			this.declareUdmxToolStripMenuItem.Text = "uDMX Konfiguration";
			this.declareUdmxToolStripMenuItem.Click += new EventHandler(this.declareUdmxToolStripMenuItem_Click);
			// 
			// artNetKonfigurierenToolStripMenuItem
			// 
			this.artNetKonfigurierenToolStripMenuItem.Name = "artNetKonfigurierenToolStripMenuItem";
			this.artNetKonfigurierenToolStripMenuItem.Size = new Size(256, 24);
			this.artNetKonfigurierenToolStripMenuItem.Text = "Art-Net konfigurieren";
			this.artNetKonfigurierenToolStripMenuItem.Click += new EventHandler(this.artNetKonfigurierenToolStripMenuItem_Click);
			// 
			// dMXVisualToolStripMenuItem
			// 
			this.dMXVisualToolStripMenuItem.CheckOnClick = true;
			this.dMXVisualToolStripMenuItem.Name = "dMXVisualToolStripMenuItem";
			this.dMXVisualToolStripMenuItem.Size = new Size(256, 24);
			this.dMXVisualToolStripMenuItem.Text = "DMXVisual";
			this.dMXVisualToolStripMenuItem.Click += new EventHandler(this.dMXVisualToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(253, 6);
			// 
			// beendenToolStripMenuItem
			// 
			this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			this.beendenToolStripMenuItem.Size = new Size(256, 24);
			this.beendenToolStripMenuItem.Text = "Beenden";
			this.beendenToolStripMenuItem.Click += new EventHandler(this.BeendenToolStripMenuItemClick);
			// 
			// bearbeitenToolStripMenuItem
			// 
			this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.textausgabeLöschenToolStripMenuItem,
				this.dMXINDMXOutKonfigurationToolStripMenuItem});
			this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
			this.bearbeitenToolStripMenuItem.Size = new Size(93, 24);
			this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
			// 
			// textausgabeLöschenToolStripMenuItem
			// 
			this.textausgabeLöschenToolStripMenuItem.Name = "textausgabeLöschenToolStripMenuItem";
			this.textausgabeLöschenToolStripMenuItem.Size = new Size(215, 24);
			this.textausgabeLöschenToolStripMenuItem.Text = "Textausgabe löschen";
			this.textausgabeLöschenToolStripMenuItem.Click += new EventHandler(this.textausgabeLöschenToolStripMenuItem_Click);
			// 
			// dMXINDMXOutKonfigurationToolStripMenuItem
			// 
			this.dMXINDMXOutKonfigurationToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.mappingEingebenToolStripMenuItem,
				this.mappingVerwendenToolStripMenuItem});
			this.dMXINDMXOutKonfigurationToolStripMenuItem.Name = "dMXINDMXOutKonfigurationToolStripMenuItem";
			this.dMXINDMXOutKonfigurationToolStripMenuItem.Size = new Size(215, 24);
			this.dMXINDMXOutKonfigurationToolStripMenuItem.Text = "DMXIN - Out";
			// 
			// mappingEingebenToolStripMenuItem
			// 
			this.mappingEingebenToolStripMenuItem.Name = "mappingEingebenToolStripMenuItem";
			this.mappingEingebenToolStripMenuItem.Size = new Size(214, 24);
			this.mappingEingebenToolStripMenuItem.Text = "Mapping eingeben";
			this.mappingEingebenToolStripMenuItem.Click += new EventHandler(this.mappingEingebenToolStripMenuItem_Click);
			// 
			// mappingVerwendenToolStripMenuItem
			// 
			this.mappingVerwendenToolStripMenuItem.CheckOnClick = true;
			this.mappingVerwendenToolStripMenuItem.Name = "mappingVerwendenToolStripMenuItem";
			this.mappingVerwendenToolStripMenuItem.Size = new Size(214, 24);
			this.mappingVerwendenToolStripMenuItem.Text = "Mapping verwenden";
			this.mappingVerwendenToolStripMenuItem.Click += new EventHandler(this.mappingVerwendenToolStripMenuItem_Click);
			// 
			// anischtToolStripMenuItem
			// 
			this.anischtToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.direkteSteuerungToolStripMenuItem,
				this.szenenToolStripMenuItem,
				this.variablenToolStripMenuItem,
				this.ablaufToolStripMenuItem,
				this.soundgesteuertToolStripMenuItem,
				this.textausgabeToolStripMenuItem});
			this.anischtToolStripMenuItem.Name = "anischtToolStripMenuItem";
			this.anischtToolStripMenuItem.Size = new Size(69, 24);
			this.anischtToolStripMenuItem.Text = "Ansicht";
			// 
			// direkteSteuerungToolStripMenuItem
			// 
			this.direkteSteuerungToolStripMenuItem.Checked = true;
			this.direkteSteuerungToolStripMenuItem.CheckOnClick = true;
			this.direkteSteuerungToolStripMenuItem.CheckState = CheckState.Checked;
			this.direkteSteuerungToolStripMenuItem.Name = "direkteSteuerungToolStripMenuItem";
			this.direkteSteuerungToolStripMenuItem.Size = new Size(197, 24);
			this.direkteSteuerungToolStripMenuItem.Text = "Direkte Steuerung";
			this.direkteSteuerungToolStripMenuItem.Click += new EventHandler(this.TextausgabeToolStripMenuItemClick);
			// 
			// szenenToolStripMenuItem
			// 
			this.szenenToolStripMenuItem.Checked = true;
			this.szenenToolStripMenuItem.CheckOnClick = true;
			this.szenenToolStripMenuItem.CheckState = CheckState.Checked;
			this.szenenToolStripMenuItem.Name = "szenenToolStripMenuItem";
			this.szenenToolStripMenuItem.Size = new Size(197, 24);
			this.szenenToolStripMenuItem.Text = "Szenen";
			this.szenenToolStripMenuItem.Click += new EventHandler(this.TextausgabeToolStripMenuItemClick);
			// 
			// variablenToolStripMenuItem
			// 
			this.variablenToolStripMenuItem.Checked = true;
			this.variablenToolStripMenuItem.CheckOnClick = true;
			this.variablenToolStripMenuItem.CheckState = CheckState.Checked;
			this.variablenToolStripMenuItem.Name = "variablenToolStripMenuItem";
			this.variablenToolStripMenuItem.Size = new Size(197, 24);
			this.variablenToolStripMenuItem.Text = "Variablen";
			this.variablenToolStripMenuItem.Click += new EventHandler(this.TextausgabeToolStripMenuItemClick);
			// 
			// ablaufToolStripMenuItem
			// 
			this.ablaufToolStripMenuItem.Checked = true;
			this.ablaufToolStripMenuItem.CheckOnClick = true;
			this.ablaufToolStripMenuItem.CheckState = CheckState.Checked;
			this.ablaufToolStripMenuItem.Name = "ablaufToolStripMenuItem";
			this.ablaufToolStripMenuItem.Size = new Size(197, 24);
			this.ablaufToolStripMenuItem.Text = "Ablauf";
			this.ablaufToolStripMenuItem.Click += new EventHandler(this.TextausgabeToolStripMenuItemClick);
			// 
			// soundgesteuertToolStripMenuItem
			// 
			this.soundgesteuertToolStripMenuItem.Checked = true;
			this.soundgesteuertToolStripMenuItem.CheckOnClick = true;
			this.soundgesteuertToolStripMenuItem.CheckState = CheckState.Checked;
			this.soundgesteuertToolStripMenuItem.Name = "soundgesteuertToolStripMenuItem";
			this.soundgesteuertToolStripMenuItem.Size = new Size(197, 24);
			this.soundgesteuertToolStripMenuItem.Text = "Soundgesteuert";
			this.soundgesteuertToolStripMenuItem.Click += new EventHandler(this.TextausgabeToolStripMenuItemClick);
			// 
			// textausgabeToolStripMenuItem
			// 
			this.textausgabeToolStripMenuItem.Checked = true;
			this.textausgabeToolStripMenuItem.CheckOnClick = true;
			this.textausgabeToolStripMenuItem.CheckState = CheckState.Checked;
			this.textausgabeToolStripMenuItem.Name = "textausgabeToolStripMenuItem";
			this.textausgabeToolStripMenuItem.Size = new Size(197, 24);
			this.textausgabeToolStripMenuItem.Text = "Textausgabe";
			this.textausgabeToolStripMenuItem.Click += new EventHandler(this.TextausgabeToolStripMenuItemClick);
			// 
			// optionenToolStripMenuItem
			// 
			this.optionenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.kanalbelegungAusgebenToolStripMenuItem,
				this.werteAufKanäleSchreibenToolStripMenuItem,
				this.positionierungspanelToolStripMenuItem,
				this.optionenDMXVisualToolStripMenuItem});
			this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
			this.optionenToolStripMenuItem.Size = new Size(54, 24);
			this.optionenToolStripMenuItem.Text = "Extra";
			// 
			// kanalbelegungAusgebenToolStripMenuItem
			// 
			this.kanalbelegungAusgebenToolStripMenuItem.Name = "kanalbelegungAusgebenToolStripMenuItem";
			this.kanalbelegungAusgebenToolStripMenuItem.Size = new Size(258, 24);
			this.kanalbelegungAusgebenToolStripMenuItem.Text = "Kanalbelegung ausgeben";
			this.kanalbelegungAusgebenToolStripMenuItem.Click += new EventHandler(this.kanalbelegungAusgebenToolStripMenuItem_Click);
			// 
			// werteAufKanäleSchreibenToolStripMenuItem
			// 
			this.werteAufKanäleSchreibenToolStripMenuItem.Name = "werteAufKanäleSchreibenToolStripMenuItem";
			this.werteAufKanäleSchreibenToolStripMenuItem.Size = new Size(258, 24);
			this.werteAufKanäleSchreibenToolStripMenuItem.Text = "Werte auf Kanäle schreiben";
			this.werteAufKanäleSchreibenToolStripMenuItem.Click += new EventHandler(this.werteAufKanäleSchreibenToolStripMenuItem_Click);
			// 
			// positionierungspanelToolStripMenuItem
			// 
			this.positionierungspanelToolStripMenuItem.Name = "positionierungspanelToolStripMenuItem";
			this.positionierungspanelToolStripMenuItem.Size = new Size(258, 24);
			this.positionierungspanelToolStripMenuItem.Text = "Positionierungspanel";
			this.positionierungspanelToolStripMenuItem.Click += new EventHandler(this.positionierungspanelToolStripMenuItem_Click);
			// 
			// optionenDMXVisualToolStripMenuItem
			// 
			this.optionenDMXVisualToolStripMenuItem.Name = "optionenDMXVisualToolStripMenuItem";
			this.optionenDMXVisualToolStripMenuItem.Size = new Size(258, 24);
			this.optionenDMXVisualToolStripMenuItem.Text = "Optionen DMX Visual";
			this.optionenDMXVisualToolStripMenuItem.Click += new EventHandler(this.optionenDMXVisualToolStripMenuItem_Click);
			// 
			// videoToolStripMenuItem
			// 
			this.videoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.inOberflächeToolStripMenuItem,
				this.monitorToolStripMenuItem,
				this.toolStripSeparator2,
				this.xPositionToolStripMenuItem,
				this.tbPositionX,
				this.yPositionToolStripMenuItem,
				this.tbPositionY,
				this.toolStripSeparator5,
				this.cbFullscreen});
			this.videoToolStripMenuItem.Name = "videoToolStripMenuItem";
			this.videoToolStripMenuItem.Size = new Size(60, 24);
			this.videoToolStripMenuItem.Text = "Video";
			this.videoToolStripMenuItem.DropDownOpened += new EventHandler(this.videoToolStripMenuItem_DropDownOpened);
			// 
			// inOberflächeToolStripMenuItem
			// 
			this.inOberflächeToolStripMenuItem.Checked = true;
			this.inOberflächeToolStripMenuItem.CheckState = CheckState.Checked;
			this.inOberflächeToolStripMenuItem.CheckOnClick = true;
			this.inOberflächeToolStripMenuItem.Name = "inOberflächeToolStripMenuItem";
			this.inOberflächeToolStripMenuItem.Size = new Size(167, 24);
			this.inOberflächeToolStripMenuItem.Text = "in Oberfläche";
			// 
			// monitorToolStripMenuItem
			// 
			this.monitorToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.tsmMonitor1,
				this.tsmMonitor2});
			this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
			this.monitorToolStripMenuItem.Size = new Size(167, 24);
			this.monitorToolStripMenuItem.Text = "Monitor";
			// 
			// tsmMonitor1
			// 
			this.tsmMonitor1.Checked = true;
			this.tsmMonitor1.CheckState = CheckState.Checked;
			this.tsmMonitor1.Name = "tsmMonitor1";
			this.tsmMonitor1.Size = new Size(146, 24);
			this.tsmMonitor1.Text = "1. Monitor";
			this.tsmMonitor1.Click += new EventHandler(this.tsmMonitor1_Click);
			// 
			// tsmMonitor2
			// 
			this.tsmMonitor2.Name = "tsmMonitor2";
			this.tsmMonitor2.Size = new Size(146, 24);
			this.tsmMonitor2.Text = "2. Monitor";
			this.tsmMonitor2.Click += new EventHandler(this.tsmMonitor2_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(164, 6);
			// 
			// xPositionToolStripMenuItem
			// 
			this.xPositionToolStripMenuItem.Enabled = false;
			this.xPositionToolStripMenuItem.Name = "xPositionToolStripMenuItem";
			this.xPositionToolStripMenuItem.Size = new Size(167, 24);
			this.xPositionToolStripMenuItem.Text = "x-Position:";
			// 
			// tbPositionX
			// 
			this.tbPositionX.Name = "tbPositionX";
			this.tbPositionX.Size = new Size(100, 27);
			// 
			// yPositionToolStripMenuItem
			// 
			this.yPositionToolStripMenuItem.Enabled = false;
			this.yPositionToolStripMenuItem.Name = "yPositionToolStripMenuItem";
			this.yPositionToolStripMenuItem.Size = new Size(167, 24);
			this.yPositionToolStripMenuItem.Text = "y-Position:";
			// 
			// tbPositionY
			// 
			this.tbPositionY.Name = "tbPositionY";
			this.tbPositionY.Size = new Size(100, 27);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new Size(164, 6);
			// 
			// cbFullscreen
			// 
			this.cbFullscreen.Name = "cbFullscreen";
			this.cbFullscreen.Size = new Size(167, 24);
			this.cbFullscreen.Text = "Fullscreen";
			this.cbFullscreen.CheckOnClick = true;
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
				this.dLLCheckToolStripMenuItem,
				this.überToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(28, 24);
			this.toolStripMenuItem1.Text = "?";
			// 
			// dLLCheckToolStripMenuItem
			// 
			this.dLLCheckToolStripMenuItem.Name = "dLLCheckToolStripMenuItem";
			this.dLLCheckToolStripMenuItem.Size = new Size(146, 24);
			this.dLLCheckToolStripMenuItem.Text = "DLL Check";
			this.dLLCheckToolStripMenuItem.Click += new EventHandler(this.dLLCheckToolStripMenuItem_Click);
			// 
			// überToolStripMenuItem
			// 
			this.überToolStripMenuItem.Name = "überToolStripMenuItem";
			this.überToolStripMenuItem.Size = new Size(146, 24);
			this.überToolStripMenuItem.Text = "Über";
			this.überToolStripMenuItem.Click += new EventHandler(this.überToolStripMenuItem_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolStripButton2,
				this.toolStripSeparator6,
				this.toolStripButton1});
			this.toolStrip1.Location = new Point(0, 28);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(1371, 25);
			this.toolStrip1.TabIndex = 20;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new Size(23, 22);
			this.toolStripButton2.Text = "toolStripButton2";
			this.toolStripButton2.Click += new EventHandler(this.SpeichernToolStripMenuItemClick);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new Size(6, 25);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new Size(23, 22);
			this.toolStripButton1.Text = "toolStripButton1";
			this.toolStripButton1.Click += new EventHandler(this.ÖffnenToolStripMenuItemClick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
				this.neuGruppe,
				this.aendernGruppe,
				this.neuKanal,
				this.aendernKanal,
				this.neuMasterGruppe,
				this.ErstelleMastergruppe,
				this.neuesMasterelement,
				this.masterelementÄndern,
				this.mastergruppeÄndern,
				this.kopieren,
				this.einfuegen,
				this.Löschen,
				this.geraetSpeichern,
				this.geraetLaden,
				this.nachoben,
				this.nachunten,
				this.visualDMXEinrichtenToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(314, 412);
			this.contextMenuStrip1.Opening += new CancelEventHandler(this.ContextMenuStrip1Opening);
			this.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.ContextMenuStrip1ItemClicked);
			// 
			// neuGruppe
			// 
			this.neuGruppe.Name = "neuGruppe";
			this.neuGruppe.Size = new Size(313, 24);
			this.neuGruppe.Text = "neue Gruppe";
			// 
			// aendernGruppe
			// 
			this.aendernGruppe.Name = "aendernGruppe";
			this.aendernGruppe.Size = new Size(313, 24);
			this.aendernGruppe.Text = "Gruppe ändern";
			// 
			// neuKanal
			// 
			this.neuKanal.Name = "neuKanal";
			this.neuKanal.Size = new Size(313, 24);
			this.neuKanal.Text = "neuer Kanal";
			// 
			// aendernKanal
			// 
			this.aendernKanal.Name = "aendernKanal";
			this.aendernKanal.Size = new Size(313, 24);
			this.aendernKanal.Text = "Kanal ändern";
			// 
			// neuMasterGruppe
			// 
			this.neuMasterGruppe.Name = "neuMasterGruppe";
			this.neuMasterGruppe.Size = new Size(313, 24);
			this.neuMasterGruppe.Text = "neue Mastergruppe";
			// 
			// ErstelleMastergruppe
			// 
			this.ErstelleMastergruppe.Name = "ErstelleMastergruppe";
			this.ErstelleMastergruppe.Size = new Size(313, 24);
			this.ErstelleMastergruppe.Text = "Mastergruppe aus gleichen Geräten";
			// 
			// neuesMasterelement
			// 
			this.neuesMasterelement.Name = "neuesMasterelement";
			this.neuesMasterelement.Size = new Size(313, 24);
			this.neuesMasterelement.Text = "neues Masterelement";
			// 
			// masterelementÄndern
			// 
			this.masterelementÄndern.Name = "masterelementÄndern";
			this.masterelementÄndern.Size = new Size(313, 24);
			this.masterelementÄndern.Text = "Masterelement ändern";
			// 
			// mastergruppeÄndern
			// 
			this.mastergruppeÄndern.Name = "mastergruppeÄndern";
			this.mastergruppeÄndern.Size = new Size(313, 24);
			this.mastergruppeÄndern.Text = "Mastergruppe ändern";
			// 
			// kopieren
			// 
			this.kopieren.Name = "kopieren";
			this.kopieren.Size = new Size(313, 24);
			this.kopieren.Text = "Kopieren";
			// 
			// einfuegen
			// 
			this.einfuegen.Name = "einfuegen";
			this.einfuegen.Size = new Size(313, 24);
			this.einfuegen.Text = "Einfügen";
			// 
			// Löschen
			// 
			this.Löschen.Name = "Löschen";
			this.Löschen.Size = new Size(313, 24);
			this.Löschen.Text = "loeschen";
			this.Löschen.Click += new EventHandler(this.LöschenClick);
			// 
			// geraetSpeichern
			// 
			this.geraetSpeichern.Name = "geraetSpeichern";
			this.geraetSpeichern.Size = new Size(313, 24);
			this.geraetSpeichern.Text = "Gerät speichern";
			// 
			// geraetLaden
			// 
			this.geraetLaden.Name = "geraetLaden";
			this.geraetLaden.Size = new Size(313, 24);
			this.geraetLaden.Text = "Gerät laden";
			// 
			// nachoben
			// 
			this.nachoben.Name = "nachoben";
			this.nachoben.Size = new Size(313, 24);
			this.nachoben.Text = "nach oben";
			// 
			// nachunten
			// 
			this.nachunten.Name = "nachunten";
			this.nachunten.Size = new Size(313, 24);
			this.nachunten.Text = "nach unten";
			// 
			// visualDMXEinrichtenToolStripMenuItem
			// 
			this.visualDMXEinrichtenToolStripMenuItem.Name = "visualDMXEinrichtenToolStripMenuItem";
			this.visualDMXEinrichtenToolStripMenuItem.Size = new Size(313, 24);
			this.visualDMXEinrichtenToolStripMenuItem.Text = "VisualDMX einrichten";
			// 
			// tvElements
			// 
			this.tvElements.Dock = DockStyle.Fill;
			this.tvElements.Location = new Point(0, 0);
			this.tvElements.Margin = new Padding(4);
			this.tvElements.MinimumSize = new Size(39, 36);
			this.tvElements.Name = "tvElements";
			this.tvElements.Size = new Size(250, 603);
			this.tvElements.TabIndex = 4;
			this.tvElements.ItemDrag += new ItemDragEventHandler(this.TvElementsItemDrag);
			this.tvElements.KeyUp += new KeyEventHandler(this.tvElements_KeyUp);
			this.tvElements.MouseClick += new MouseEventHandler(this.tvElements_MouseClick);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Left;
			this.splitContainer1.Location = new Point(0, 53);
			this.splitContainer1.Margin = new Padding(4);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.tvElements);
			this.splitContainer1.Panel2.Controls.Add(this.pbVideo);
			this.splitContainer1.Size = new Size(250, 870);
			this.splitContainer1.SplitterDistance = 603;
			this.splitContainer1.SplitterWidth = 5;
			this.splitContainer1.TabIndex = 0;
			// 
			// pbVideo
			// 
			this.pbVideo.Dock = DockStyle.Fill;
			this.pbVideo.Location = new Point(0, 0);
			this.pbVideo.Margin = new Padding(4);
			this.pbVideo.Name = "pbVideo";
			this.pbVideo.Size = new Size(250, 262);
			this.pbVideo.TabIndex = 0;
			this.pbVideo.TabStop = false;
			// 
			// tDMXInValues
			// 
			this.tDMXInValues.Enabled = true;
			this.tDMXInValues.Tick += new EventHandler(this.timer2_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1371, 923);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new Padding(4);
			this.Name = "MainForm";
			this.Text = "Licht-Caldera";
			this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new EventHandler(this.MainForm_Load);
			this.Shown += new EventHandler(this.MainForm_Shown);
			this.KeyDown += new KeyEventHandler(this.Mainform_Key);
			this.KeyUp += new KeyEventHandler(this.Mainform_Key);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((ISupportInitialize)(this.pbVideo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
