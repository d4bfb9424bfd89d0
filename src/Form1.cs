/*
 * Main window of a sprite editor. Each sprite in the project is a Sprite object held in the Tag of
 * an lvImages item, with its thumbnail stored in ilSprites under a per-item key; spriteEditor1
 * edits the one that is open. Changes to the list go through UpdateListItemAppearance,
 * RefreshListItemThumbnail and ReindexImages, and ReindexImages rewrites every item's index and
 * character offset. SetProjectChanged keeps the dirty flag and the window caption in step.
 * Projects are read and written through ProjectFileSerializer, exported as assembler or BASIC
 * text, and recent files are kept with its GetRegistrySetting and SetRegistrySetting calls. The
 * default* fields carry the settings of the last touched sprite into new sprites.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace sprite_editor
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container passed to the context menu, the image list and the label-edit timer when they
		/// are created; Dispose releases it, and with it those components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpProjectImages;
		private System.Windows.Forms.Button btnAddNewImage;
		private System.Windows.Forms.ListView lvImages;
		private System.Windows.Forms.ColumnHeader spriteNameColumn;
		private System.Windows.Forms.ColumnHeader spriteDetailsColumn;
		private System.Windows.Forms.TabPage tpProjectMetadata;
		private System.Windows.Forms.ImageList ilSprites;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
		private System.Windows.Forms.ToolStripMenuItem mnuZoom100;
		private System.Windows.Forms.ToolStripMenuItem mnuZoom50;
		private System.Windows.Forms.ToolStripMenuItem mnuZoom150;
		private System.Windows.Forms.ToolStripMenuItem mnuZoom125;
		private sprite_editor.SpriteEditor spriteEditor1;
		private System.Windows.Forms.ToolStripMenuItem mnuZoom25;
		private System.Windows.Forms.ToolStripMenuItem mnuZoom75;
		private System.Windows.Forms.ToolStripMenuItem mnuZoom200;
		private System.Windows.Forms.Panel pnlNoEditorAvailable;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Timer tmLabelEditRefrresh;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveProjectAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearImageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fillWithBackgroundColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fillWithMulti1ColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fillWithMulti2ColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fillWithCharacterColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem flipImageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem horizontallyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem verticallyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem shiftImageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem upToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rightToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rotateAroundToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rotateImageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clockwiseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem counterClockwiseToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.CheckBox cbAutoExport;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtPlatform;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtComments;
		private System.Windows.Forms.TextBox txtProjectName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label lbCreatedOn;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ToolStripMenuItem exportAsASMSourceCodeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem addNewSpriteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem blankSpriteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem spriteFromScreenshotToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator mnuEditSeparator;
		private System.Windows.Forms.ContextMenuStrip cmImages;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem spriteListToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem largeIconsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem largeIconsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem addNewSpriteToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem blankSpriteToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem spriteFromScreenshotToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem cloneImageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cloneSpriteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteSpriteToolStripMenuItem;
		private System.Windows.Forms.Button btnNewFromScreenshot;
		private System.Windows.Forms.ToolStripMenuItem exportToFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportToClipboardToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog exportFileDialog1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem exportWithCommentsAndMetadataToolStripMenuItem;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox lbExportPath;
		private System.Windows.Forms.CheckBox cbExportWithComments;
		private System.Windows.Forms.Button btnBrowseExportPath;
		private System.Windows.Forms.ToolStripMenuItem reorderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reorderSpritesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem1;
		private System.Windows.Forms.Label lbTotalSize;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ToolStripMenuItem recentFile1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recentFile2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recentFile3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recentFile4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItemSeparator;
		private System.Windows.Forms.ToolStripMenuItem rearrangeColorPixelsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeBackgroundColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeMulti1ColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeMulti2ColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeCharacterColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recolorSpriteToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ColumnHeader spriteIndexColumn;
		private System.Windows.Forms.ToolStripMenuItem rearrangeColorPixelsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem1;
		/// <summary>
		/// Supplies the random suffix for image-list keys in AddNewImageToProject and
		/// AddNewSpriteToProject, so two items added within the same second are unlikely to share a
		/// key.
		/// </summary>
		Random rnd=new Random();
		private System.Windows.Forms.NumericUpDown udCharIndexBase;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnAdvancedProjectSettings;
		/// <summary>
		/// Colours given to new sprites and to the screenshot cutter. OpenSelectedSpriteForEditing
		/// and RefreshListItemThumbnail overwrite them with the colours of the sprite last opened
		/// or refreshed.
		/// </summary>
		private Color defaultBackgroundColor=Color.White, defaultMulti1Color=Color.Yellow, defaultMulti2Color=Color.YellowGreen, defaultCharacterColor=Color.Black;
		/// <summary>
		/// Code-generator settings: the line-comment prefix and the byte directive written before
		/// every exported line. They are saved with the project and trimmed on save, and on load
		/// they fall back to these values when the file has them empty.
		/// </summary>
		private string codeCommentSymbol=";";
		private string codeByteArray="byt";


		/// <summary>
		/// A single screenshot dialog used for every capture. NewSpriteFromScreenshot and
		/// CaptureSpriteFromScreenshot set it up again before each ShowDialog.
		/// </summary>
		frmScreenshotEditor screenshotEditor=new frmScreenshotEditor();
		/// <summary>
		/// Set when a project named on the command line fails to open, so that Form1_FormClosing
		/// returns at once, without a save prompt, while Application.Exit closes the form.
		/// </summary>
		bool isErrorOnInit;

		/// <summary>
		/// Remembers the item whose label was just edited. RefreshCurrentListItemAppearance
		/// reselects it if the selection was lost, and tmLabelEditRefrresh_Tick releases it.
		/// </summary>
		ListViewItem lvLabelEditedForItem;
		/// <summary>
		/// Dirty flag, written only through SetProjectChanged. It is checked before closing, before
		/// creating a new project and before opening another one.
		/// </summary>
		bool isProjectChanged;

		// default settings for new sprite creation:
		int defaultSpriteWidthInBytes=1;
		/// <summary>
		/// Size defaults: one byte wide is 8 pixels, by 8 rows. CreateNewProject restores these and
		/// the multicolour flag, but leaves alignment, palette and colours as they are.
		/// </summary>
		int defaultSpriteHeightInPixels=8;
		SpriteByteAlignment defaultSpriteByteAlignment=SpriteByteAlignment.CharacterBased;
		bool defaultSpriteMulticolor=false;
		Palette defaultSpritePalette=null;
		/// <summary>
		/// Template for exported constants. GenerateAssemblyConstantDeclaration fills in {{NAME}}
		/// and {{VALUE}}, so the default produces lines such as ship_WIDTH_PX = 16.
		/// </summary>
		string codeConstantDeclaration="{{NAME}} = {{VALUE}}";



		/// <summary>
		/// InitializeComponent has to run first, because it creates spriteEditor1 and the status
		/// label that is handed to it below.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Gives the editor the status-bar label it uses. That label's TextChanged handler
			// re-runs ArrangeControls, so longer text widens the label.
			spriteEditor1.positionLabel=this.toolStripStatusLabel1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Checks components for null before disposing it, then lets the base class dispose the
			// controls.
			if (disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Switches between the editor and the placeholder panel. Both share Panel2 and are docked
		/// to fill it, so only the visible one counts. Label editing, the zoom button and the
		/// position label follow the same flag. ArrangeControls then runs again, because the width
		/// it gives the message label depends on whether the zoom button is visible.
		/// </summary>
		private void ShowSpriteEditor(bool show)
		{
			spriteEditor1.Dock=DockStyle.Fill;	
			pnlNoEditorAvailable.Dock=DockStyle.Fill;
			spriteEditor1.Visible=show;
			pnlNoEditorAvailable.Visible=!show;
			// Renaming in the list is allowed only while a sprite is open; lvImages_AfterLabelEdit
			// still refuses renames when more than one item is selected.
			this.lvImages.LabelEdit=show;
			toolStripSplitButton1.Visible=show;
			toolStripStatusLabel1.Visible=show;

			ArrangeControls();
			ShowImageEditorMenuItems(show);

		}

		/// <summary>
		/// Each editing command is shown only when both the caller's flag and the editor's own
		/// image panel allow it. The rotate item stays in the menu but is disabled, with an
		/// explanatory tooltip, when the editor reports rotation unavailable. The two multicolour
		/// fill items depend only on the editor's multicolour mode and ignore show.
		/// </summary>
		private void ShowImageEditorMenuItems(bool show)
		{
			this.clearImageToolStripMenuItem.Visible=show && spriteEditor1.IsImageEdtorVisible();
			this.rearrangeColorPixelsToolStripMenuItem.Visible=show && spriteEditor1.IsImageEdtorVisible();
			this.toolStripMenuItemSeparator.Visible=show && spriteEditor1.IsImageEdtorVisible();
			this.shiftImageToolStripMenuItem.Visible=show && spriteEditor1.IsImageEdtorVisible();
			this.flipImageToolStripMenuItem.Visible=show && spriteEditor1.IsImageEdtorVisible();
			this.rotateImageToolStripMenuItem.Visible=show && spriteEditor1.IsImageEdtorVisible();
			this.rotateImageToolStripMenuItem.Enabled=spriteEditor1.IsImageRotationAvailable();
			this.rotateImageToolStripMenuItem.ToolTipText=spriteEditor1.IsImageRotationAvailable()?"":"Works only for square-shaped images";
			this.fillWithMulti1ColorToolStripMenuItem.Visible=spriteEditor1.GetMulticolorMode();
			this.fillWithMulti2ColorToolStripMenuItem.Visible=spriteEditor1.GetMulticolorMode();
			this.mnuEditSeparator.Visible=show && spriteEditor1.IsImageEdtorVisible();
		}

		/// <summary>
		/// Each zoom item passes a fixed factor. toolStripSplitButton1_DropDownOpening later
		/// compares GetZoom with these same literals to decide which item gets the check mark.
		/// </summary>
		private void mnuZoom25_Click(object sender, System.EventArgs e)
		{spriteEditor1.SetZoom(0.25F);}

		private void mnuZoom50_Click(object sender, System.EventArgs e)
		{spriteEditor1.SetZoom(0.5f);}

		private void mnuZoom75_Click(object sender, System.EventArgs e)
		{spriteEditor1.SetZoom(0.75f);}

		private void mnuZoom100_Click(object sender, System.EventArgs e)
		{spriteEditor1.SetZoom(1);}

		private void mnuZoom125_Click(object sender, System.EventArgs e)
		{spriteEditor1.SetZoom(1.25f);}

		private void mnuZoom150_Click(object sender, System.EventArgs e)
		{spriteEditor1.SetZoom(1.5f);}

		private void mnuZoom200_Click(object sender, System.EventArgs e)
		{spriteEditor1.SetZoom(2);}
		
	
		private void Form1_Enter(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Starts with the placeholder panel showing. It then loads the project named on the
		/// command line, or creates a blank one, before sizing the status bar, choosing the details
		/// view and filling the recent-files menu.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			ShowSpriteEditor(false);

			// check if the program is launched with command-line argument of a
			// project file
			string[] eArgs=Environment.GetCommandLineArgs();
			// GetCommandLineArgs puts the executable path at index 0, so a second element is taken
			// as the project file.
			if (eArgs.Length>1)
			{
				string fileName=eArgs[1];

				// an existing project file was specified in the command-line
				// try opening it. Create an empty project if failed.
				try 
				{
					LoadProjectFromFile(fileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Failed to open project file '"+fileName+"'."+System.Environment.NewLine+System.Environment.NewLine+ex.Message, 
						"File Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Set before Application.Exit, so the closing handler that Exit triggers
					// returns without asking about saving.
					isErrorOnInit=true;
					Application.Exit();
					return;
				}				
			}
			else
			{
				// no project file was specified
				// create new project.
				CreateNewProject();
			}

				

			ArrangeControls();
			SetSpriteListView(true);

			RefreshMRUMenu();			
		}


		/// <summary>
		/// Creates a new blank project. Replaces the content of the project.
		/// </summary>
		private void CreateNewProject()
		{
			// The editor is hidden before the list and thumbnails are cleared, so no removed
			// sprite stays open. Size and mode defaults are reset before the starter sprite is
			// added, so that sprite is 8x8 hi-res.
			ShowSpriteEditor(false);
			this.lvImages.Items.Clear();
			ilSprites.Images.Clear();

			// reset to defaults
			defaultSpriteHeightInPixels=8;
			defaultSpriteWidthInBytes=1;
			defaultSpriteMulticolor=false;
			// AddNewImageToProject marks the project changed, and so do the metadata text boxes
			// when they are reset below. SetProjectChanged(false) further down clears the flag
			// after all of these.
			AddNewImageToProject("sprite", false);
			
			txtProjectName.Text="Blank Project";
			txtComments.Text="";
			txtPlatform.Text="";
			cbAutoExport.Checked=false;
			// Display text only; it is saved verbatim as CreatedOn and written into export
			// headers.
			lbCreatedOn.Text=DateTime.Now.ToString();

			// With no file name, the first save goes through SaveAs.
			projectFileName=null;
			UpdateProjectStatusBarText();
			SetProjectChanged(false);
			RecalculateProjectTotalBytes();

			// Writes the colour-remap settings back to their starting value for the new project.
			ResetTemporaryPersistenceSettings();

			ReindexImages();
		}


		#region Sprite list processing

		/// <summary>
		/// True when the text after the last underscore parses as an int. sprite_12 gives true;
		/// sprite gives false because it has no underscore; sprite_ gives false because the tail is
		/// empty.
		/// </summary>
		private bool EndsWithNumber(string name)
		{
			string[] parts=name.Split("_".ToCharArray());
			if (parts.Length==1)
			{
				// there was no "_" - no number
				return false;
			}

			int testInt;
			return int.TryParse(parts[parts.Length-1], out testInt);
		
		}

		/// <summary>
		/// Adds one to a trailing _number and joins the parts again, so ship_left_7 becomes
		/// ship_left_8. Any other name gets _1 appended, so ship becomes ship_1.
		/// </summary>
		private string IncrementNumberInName(string name)
		{
			string[] parts=name.Split("_".ToCharArray());

			int numVal;
			if (parts.Length>1 && int.TryParse(parts[parts.Length-1], out numVal))
			{
				// there was a "_" and an appended number 
				parts[parts.Length-1]=(numVal+1).ToString();
				return string.Join("_", parts);
			}
			else
			{
				// there was no "_" and/or an appended at the end
				return name+"_1";
			}
		}

		/// <summary>
		/// Returns a name that no other list item uses. The comparison is case-sensitive, and
		/// currentlyEditedListViewItem is skipped so an item never clashes with itself. Null or
		/// blank input becomes sprite. On a match the suffix is added or incremented and the whole
		/// check runs again. For example, with sprite and sprite_1 taken, sprite becomes sprite_1,
		/// that matches too, and the result is sprite_2.
		/// </summary>
		private string GenerateUniqueName(string name, ListViewItem currentlyEditedListViewItem)
		{
			if (name==null)
			{
				name="sprite";
			}
			name=name.Trim();
			
			if (name.Length==0)
			{
				name="sprite";			
			}			

			
			// enumerate through the list to find a field with a duplicate value 
			foreach (ListViewItem lvi in this.lvImages.Items)
			{
				// Compares references, so keeping an item's own current name does not count as a
				// duplicate.
				if ((currentlyEditedListViewItem==null) || (!object.ReferenceEquals(lvi, currentlyEditedListViewItem)))
				{
					if (lvi.Text==name) 
					{
						// found a match
						// if the name ends with a number, increment it;
						// if not, add a number on the end.
						if (EndsWithNumber(name))
						{
							name=IncrementNumberInName(name);						
						}
						else
						{
							name=name+"_1";
						}

						// check if increment caused a duplication error as well
						return GenerateUniqueName(name, currentlyEditedListViewItem);						
					} 
				}
			}
			
			// there was no match, go to return the name
			return name;

		}

		/// <summary>
		/// Writes each item's position and a running character offset into column 2, starting from
		/// udCharIndexBase. With base 0 and sprites of 2 and 4 characters, the items read 0; Char:
		/// 0, then 1; Char: 2, then 2; Char: 6. Run it after any add, delete, reorder or base
		/// change, because tooltips and the index text passed to the editor are read from this
		/// column.
		/// </summary>
		private void ReindexImages()
		{
			int currentIndex=0;
			int charIndex=(int) udCharIndexBase.Value;


			foreach (ListViewItem item in lvImages.Items)
			{
				item.SubItems[2].Text=currentIndex.ToString()+"; Char: "+charIndex.ToString();
				Sprite s=(Sprite) item.Tag;
				charIndex+=s.SizeInChars;
				
				currentIndex++;

				// update icon and size/type label
				UpdateListItemAppearance(item);
			}
		}

		/// <summary>
		/// Builds a blank sprite from the default* fields with an empty pixel table, adds it to the
		/// list with a white placeholder thumbnail, and reindexes. When activate is set it also
		/// switches to the sprite tab, makes the new item the only selection and opens it in the
		/// editor.
		/// </summary>
		private void AddNewImageToProject(string name, bool activate)
		{
			// The item text is replaced by the deduplicated name when UpdateListItemAppearance
			// runs below.
			ListViewItem lvi=new ListViewItem(name); // name is the sprite's name
			

			// add the sprite object
			Sprite s=new Sprite();
			// Checked against every current item; the new item is not in the list yet, so there is
			// nothing to skip.
			s.name=GenerateUniqueName(name, null);
			s.heightInPixels=defaultSpriteHeightInPixels;
			s.widthInBytes=defaultSpriteWidthInBytes;
			s.byteAlignment=defaultSpriteByteAlignment;
			s.multicolorMode=defaultSpriteMulticolor;
			s.backgroundColor=defaultBackgroundColor;
			s.characterColor=defaultCharacterColor;
			s.multi1Color=defaultMulti1Color;
			s.multi2Color=defaultMulti2Color;
			s.palette=defaultSpritePalette;

			s.zoomFactor=1;
			// An empty table means no pixel is set, which reads as background in both hi-res and
			// multicolour mode.
			s.data=new Hashtable();

			lvi.Tag=s;
			// Column 1 holds the size and mode text, column 2 the index text. Both must exist
			// before UpdateListItemAppearance and ReindexImages write to SubItems[1] and
			// SubItems[2].
			lvi.SubItems.Add("");
			lvi.SubItems.Add("0"); // item index in list

			// refresh item colors, size labels and text hints
			UpdateListItemAppearance(lvi);

			// Key made from the current second plus a random number. The item keeps this key for
			// its whole life; RefreshListItemThumbnail swaps the image stored under it.
			string itemKey=DateTime.Now.ToString("yyyyMMddHHmmss")+rnd.Next(0, 99999999).ToString();
			Image image=CreateSpriteThumbnailImage(null, ilSprites.ImageSize);
			ilSprites.Images.Add(itemKey, image);
			lvi.ImageKey=itemKey;
			
			lvImages.Items.Add(lvi);
			UpdateProjectStatusBarText();	
			SetProjectChanged(true);
			ReindexImages();

			if (activate)
			{
				// activate the tab page with the sprite list to give
				// the user the feedback "here it is, scroll to see all the sprites"
				tabControl1.SelectedIndex=0;

				// deselect other selected sprites
				foreach (ListViewItem lvi1 in this.lvImages.SelectedItems) 
				{
					lvi1.Selected=false;
				}
				
				// select the new sprite in this.lvImages
				lvi.Selected=true;
			
				// and load the new image into the image editor
				string sIndex=lvi.SubItems[2].Text;
				// Passed by ref as the editor's method requires; the index text it receives was
				// written by ReindexImages above.
				this.spriteEditor1.LoadNewSpriteData(ref s, sIndex);

				// show the editor
				ShowSpriteEditor(true);

				// scroll the list to the item
				lvi.EnsureVisible();
			}

		}

		#endregion
		
		#region Project-wide file operations

		/// <summary>
		/// Full path of the current project file, or null for a project never saved. SaveProject,
		/// GetDefaultExportFileName and the caption all branch on it.
		/// </summary>
		private string projectFileName;
		/// <summary>
		/// Path of the last file exported to. An export to the clipboard takes its format from this
		/// path's extension.
		/// </summary>
		private string lastManualExportToFile;

		private void UpdateProjectStatusBarText()
		{
			this.UpdateProjectStatusBarText(null);
		}

		/// <summary>
		/// Appends the image count and the total compiled bytes to an optional message, and strips
		/// the leading separator when there is no message. With no message and three sprites
		/// totalling 120 bytes the label reads 3 images, 120 bytes. With Saving... it reads
		/// Saving... | 3 images, 120 bytes.
		/// </summary>
		private void UpdateProjectStatusBarText(string message)
		{
			if (message==null)
			{
				message="";
			}
																
			// append number of the images 
			if (lvImages.Items.Count==0) 
			{
				message+=" | No images";				
			}
			else if (lvImages.Items.Count==1)
			{
				message+=" | One image";
			}
			else
			{
				message=message + " | "+lvImages.Items.Count.ToString()+" images";
			}

			// append total size of all images in the project
			int totalBytes=GetProjectTotalBytes();
			message+=", "+totalBytes.ToString()+" bytes";			

			// remove leading separators and whitespaces
			if (message.StartsWith(" | ")) message=message.Substring(3).Trim();
			
			// update the label
			this.toolStripStatusLabel2.Text=message;
			// Forces an immediate repaint, so text like Saving... shows while the UI thread is
			// still busy with the save.
			this.statusStrip1.Refresh();
		}
		
	
		#endregion

		/// <summary>
		/// With a null sprite, returns a white placeholder of thumbnail size. Otherwise it paints
		/// the sprite at its native size, one bitmap pixel per sprite pixel and widthInBytes*8
		/// wide, then scales it to the thumbnail with nearest-neighbour sampling. A 16x21 sprite is
		/// therefore stretched unevenly into the 64x64 image-list slot. The native bitmap is
		/// disposed after scaling; the caller owns the returned image.
		/// </summary>
		private Image CreateSpriteThumbnailImage(Sprite sprite, System.Drawing.Size thumbnailImageSize)
		{

			Bitmap bm;
			if (sprite==null)
			{
				bm=new Bitmap(thumbnailImageSize.Width, thumbnailImageSize.Height ,System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			}
			else
			{
				bm=new Bitmap(sprite.widthInBytes*8, sprite.heightInPixels, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			}

			using (Graphics g=Graphics.FromImage(bm))
			{
				if (sprite==null)
				{
					// initial image - white filled
					Rectangle r=new Rectangle(0, 0, thumbnailImageSize.Width, thumbnailImageSize.Height);
					g.FillRectangle(Brushes.White, r);			
				}
				else
				{
					// total area fill - background color
					Brush bgBrush=new SolidBrush(sprite.backgroundColor);
					g.FillRectangle(bgBrush, 0, 0, sprite.widthInBytes*8, sprite.heightInPixels);
					bgBrush.Dispose();
				}

				if (sprite!=null && sprite.data!=null)
				{
					// draw individual pixels of the character color
					Brush charBrush=new SolidBrush(sprite.characterColor);
					Brush multi1Brush=new SolidBrush(sprite.multi1Color);
					Brush multi2Brush=new SolidBrush(sprite.multi2Color);
				
					
					
					// Keys have the form x,y and values are compared as text. A key that does not
					// parse is skipped by the catch below instead of stopping the thumbnail.
					foreach (string positionKey in sprite.data.Keys) 
					{
						
					
						try
						{
							string[] xy=positionKey.Split(",".ToCharArray());
							int x=Convert.ToInt32(xy[0]);
							int y=Convert.ToInt32(xy[1]);

							if (sprite.multicolorMode)
							{
								PixelColor pc=GetMultiPixelColor(x, y, sprite.data);
								// In multicolour mode one colour covers a pair of pixels. x&0xFFE
								// clears bit 0 so the 2-wide rectangle starts at the pair's even
								// column; for x=5 it is drawn at 4. Both keys of a pair draw the
								// same rectangle, so drawing it twice gives the same result.
								// Background pairs keep the fill colour.
								if (pc==PixelColor.Multi1) g.FillRectangle(multi1Brush, x&0xFFE, y, 2, 1);
								else if (pc==PixelColor.Multi2) g.FillRectangle(multi2Brush, x&0xFFE, y, 2, 1);
								else if (pc==PixelColor.Foreground) g.FillRectangle(charBrush, x&0xFFE, y, 2, 1);
							}
							else
							{
								// fill the pixel with character color if "1"
								if (sprite.data[positionKey].ToString()=="1") g.FillRectangle(charBrush, x, y, 1, 1);
							}
						}
						catch
						{
							// invalid data o something - ignore
						}
						
					}
					charBrush.Dispose();
					multi1Brush.Dispose();
					multi2Brush.Dispose();
				}
			}

			// add a dotted border, to make lightweight images visible enough on the white background
			Bitmap result=ResizeImage(bm, thumbnailImageSize.Width, thumbnailImageSize.Height);
			bm.Dispose();
			using (Graphics g1=Graphics.FromImage(result))
			{
				Pen borderPen=new Pen(Color.LightGray);
				borderPen.Width=1;
				borderPen.DashCap=DashCap.Round;
				borderPen.DashPattern=new float[] {1,1};
				// Width-1 and Height-1 keep the right and bottom edges inside the bitmap, because
				// DrawRectangle covers one pixel beyond the size it is given.
				g1.DrawRectangle(borderPen, 0, 0, thumbnailImageSize.Width-1, thumbnailImageSize.Height-1);
				borderPen.Dispose();
			}

			return result;
					
		}

		/// <summary>
		/// Scales the image to the given size, keeping the pixels sharp
		/// </summary>
		public static Bitmap ResizeImage(Image image, int width, int height)
		{
			// Returns a new bitmap and leaves disposal of the source to the caller. SourceCopy
			// writes pixels without blending and nearest-neighbour sampling keeps hard edges. The
			// TileFlipXY wrap mode makes samples taken just past the source edge mirror the image,
			// so the border rows do not fade.
			Rectangle destRect=new Rectangle(0, 0, width, height);
			Bitmap destImage=new Bitmap(width, height);

			// In-memory bitmaps can have no resolution (0 dpi), which SetResolution refuses.
			if (image.HorizontalResolution>0) destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

			using (Graphics g=Graphics.FromImage(destImage))
			{
				g.CompositingMode=CompositingMode.SourceCopy;
				g.CompositingQuality=CompositingQuality.HighQuality;
				g.InterpolationMode=InterpolationMode.NearestNeighbor;
				g.SmoothingMode=SmoothingMode.HighQuality;
				g.PixelOffsetMode=PixelOffsetMode.HighQuality;

				using (ImageAttributes wrapMode=new ImageAttributes())
				{
					wrapMode.SetWrapMode(WrapMode.TileFlipXY);
					g.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
				}
			}

			return destImage;
		}

		/// <summary>
		/// Used to get the color of the pixel in multicolor mode, e.g. Multi1, Multi2 or Character, based on the bit layout in byte
		/// </summary>
		internal static PixelColor GetMultiPixelColor(int x, int y, Hashtable data)
		{
			// Reads the pair's two x,y keys, treating a missing key as unset, and maps the bits.
			// Left and right both set gives Foreground, left only gives Multi2, right only gives
			// Multi1, neither gives Background. For example, with 4,2 set to 1 and 5,2 absent,
			// both x=4 and x=5 return Multi2.
			string bit0, bit1;
			if ((x&1)==0) // check bit 0
			{
				// even pixels are at bit 0
				bit0=data[x.ToString()+","+y.ToString()]==null?"":data[x.ToString()+","+y.ToString()].ToString();
				bit1=data[(x+1).ToString()+","+y.ToString()]==null?"":data[(x+1).ToString()+","+y.ToString()].ToString();				
			}
			else
			{
				// odd ones are at bit 1
				bit0=data[(x-1).ToString()+","+y.ToString()]==null?"":data[(x-1).ToString()+","+y.ToString()].ToString();
				bit1=data[x.ToString()+","+y.ToString()]==null?"":data[x.ToString()+","+y.ToString()].ToString();				
			}

			if (bit0=="1") 
			{
				if (bit1=="1") return PixelColor.Foreground;
				else return PixelColor.Multi2;
			}
			else
			{
				if (bit1=="1") return PixelColor.Multi1;
				else return PixelColor.Background;
			}
			
		}

		/// <summary>
		/// Rebuilds the item's image. As a side effect it copies the sprite's colours (with alpha
		/// forced to 255), size, mode, alignment and palette into the default* fields, so the next
		/// blank sprite or capture matches the sprite refreshed last. After a project loads, the
		/// defaults therefore equal the last loaded sprite.
		/// </summary>
		private void RefreshListItemThumbnail(ListViewItem lvi)
		{
			if (lvi==null) return;
			if (lvi.ImageKey==null) return;

			Sprite s=(Sprite) lvi.Tag;
			defaultBackgroundColor=Color.FromArgb(255, s.backgroundColor.R, s.backgroundColor.G, s.backgroundColor.B);
			defaultMulti1Color=Color.FromArgb(255, s.multi1Color.R, s.multi1Color.G, s.multi1Color.B);
			defaultMulti2Color=Color.FromArgb(255, s.multi2Color.R, s.multi2Color.G, s.multi2Color.B);
			defaultCharacterColor=Color.FromArgb(255, s.characterColor.R, s.characterColor.G, s.characterColor.B);

			defaultSpriteHeightInPixels=s.heightInPixels;
			defaultSpriteWidthInBytes=s.widthInBytes;
			defaultSpriteMulticolor=s.multicolorMode;
			defaultSpriteByteAlignment=s.byteAlignment;
			defaultSpritePalette=s.palette;

			// The key is detached, the old image removed and a new one added under the same key
			// before it is attached again. The item then looks up its image afresh, and the keys
			// of other items are not touched.
			string key=lvi.ImageKey;
			lvi.ImageKey=null;
			ilSprites.Images.RemoveByKey(key);
			ilSprites.Images.Add(key, CreateSpriteThumbnailImage(s, ilSprites.ImageSize));
			lvi.ImageKey=key;

			
			// scroll to make the updated image visible
			lvi.EnsureVisible();
		}


		/// <summary>
		/// Derives the item's text, details column and tooltip from its Sprite again. The name goes
		/// through GenerateUniqueName with this item excluded, so an empty or clashing name set
		/// elsewhere is corrected here and written back into the Sprite.
		/// </summary>
		private void UpdateListItemAppearance(ListViewItem lvi)
		{
			if (lvi==null) return;			
			
			Sprite s=(Sprite) lvi.Tag;		
			
			s.name=GenerateUniqueName(s.name, lvi);

			lvi.Text=s.name;
			// The details text has three lines, for example 16 x 21 pixels, then the byte order,
			// then Multicolor or 2 colors. The tooltip below joins them with semicolons after the
			// index text.
			lvi.SubItems[1].Text=(s.widthInBytes*8).ToString()+" x "+s.heightInPixels.ToString()+" pixels"+
				System.Environment.NewLine+"Byte Order: "+s.byteAlignment.ToString()+System.Environment.NewLine+
				(s.multicolorMode?"Multicolor":"2 colors");

			// update tooltip text
			lvi.ToolTipText="Index: "+lvi.SubItems[2].Text+"; "+lvi.SubItems[1].Text.Replace(System.Environment.NewLine, "; ");			
		}

		#region Control event handlers

		private void btnAddNewImage_Click(object sender, System.EventArgs e)
		{		
			AddNewImageToProject("sprite", true);
			ReindexImages();
		}

		private void lvImages_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			OpenSelectedSpriteForEditing();
		}

		/// <summary>
		/// Opens the sprite only when exactly one item is selected; otherwise the editor is emptied
		/// and hidden. Opening also copies the sprite's colours and settings into the default*
		/// fields, so new sprites and captures follow the sprite being edited.
		/// </summary>
		private void OpenSelectedSpriteForEditing()
		{
			if (this.lvImages.SelectedItems.Count==1) 
			{
				Sprite s=(Sprite) lvImages.SelectedItems[0].Tag;					
				string sIndex=lvImages.SelectedItems[0].SubItems[2].Text;
				this.spriteEditor1.LoadNewSpriteData(ref s, sIndex);

				// refresh control values states for new sprite parameters
				this.defaultBackgroundColor=s.backgroundColor;
				this.defaultMulti1Color=s.multi1Color;
				this.defaultMulti2Color=s.multi2Color;
				this.defaultCharacterColor=s.characterColor;

				
				defaultSpriteMulticolor=s.multicolorMode;
				defaultSpriteByteAlignment=s.byteAlignment;
				defaultSpriteWidthInBytes=s.widthInBytes;
				defaultSpriteHeightInPixels=s.heightInPixels;
				defaultSpritePalette=s.palette;

				UpdateProjectStatusBarText();	
				ShowSpriteEditor(true);																			
			}
			else
			{
				// multiselection or no selection
				ShowSpriteEditor(false);
				this.spriteEditor1.LoadEmptySpriteData();							
				UpdateProjectStatusBarText();						
			}
		}

		/// <summary>
		/// Gives the name column whatever the other two columns and 30 pixels of margin leave, but
		/// never less than 80. A 483-pixel list with columns of 120 and 45 gets a 288-pixel name
		/// column.
		/// </summary>
		private void lvImages_Resize(object sender, System.EventArgs e)
		{
			int newWidth=lvImages.Width-this.spriteDetailsColumn.Width-this.spriteIndexColumn.Width-30;
			if (newWidth<80) newWidth=80;
			spriteNameColumn.Width=newWidth;
		}

		/// <summary>
		/// Keeps the list 70 pixels short of the panel bottom and both buttons 60 pixels above it,
		/// so the buttons sit in the gap under the list.
		/// </summary>
		public void ResizeImagePanel()
		{
			lvImages.Height=splitContainer1.Panel1.Height-70;
			btnAddNewImage.Top=	splitContainer1.Panel1.Height-60;
			btnNewFromScreenshot.Top=splitContainer1.Panel1.Height-60;


			// handler: normally, there seems to be a bug that doesn't erase a part 
			// of the ListView after resize, to reveal the gradient border
			// this code forces the redraw, and then everything is Ok
			lvImages.AutoArrange=true;
			lvImages.Refresh();
			lvImages.AutoArrange=false;
		}

		private void spriteEditor1_Load(object sender, System.EventArgs e)
		{		
		}

		/// <summary>
		/// With nothing selected, every selection command is hidden and the editor is closed.
		/// Otherwise the paired Edit-menu and context-menu items get singular or plural captions
		/// and are shown. Selection alone does not open the editor; a double-click does.
		/// </summary>
		private void lvImages_SelectedIndexChanged(object sender, System.EventArgs e)
		{

			if (this.lvImages.SelectedItems.Count==0)
			{
				deleteToolStripMenuItem.Visible=false;
				reorderToolStripMenuItem.Visible=false;
				deleteSpriteToolStripMenuItem.Visible=false;
				cloneSpriteToolStripMenuItem.Visible=false;		
				// Available reports the item's own visibility setting even while its menu is
				// closed, so this copies the value just set on the clone item.
				copyToolStripMenuItem1.Visible=cloneSpriteToolStripMenuItem.Available;
				reorderSpritesToolStripMenuItem.Visible=false;
				cloneImageToolStripMenuItem.Visible=false;	
				copyToolStripMenuItem.Visible=false;
				recolorSpriteToolStripMenuItem1.Visible=false;
				changeColorToolStripMenuItem.Visible=false;
				rearrangeColorPixelsToolStripMenuItem.Visible=false;
				rearrangeColorPixelsToolStripMenuItem1.Visible=false;
			
				ShowSpriteEditor(false);
				this.spriteEditor1.LoadEmptySpriteData();							
				UpdateProjectStatusBarText();
				RecalculateProjectTotalBytes();

				return;
			}

			this.cloneSpriteToolStripMenuItem.Text=this.lvImages.SelectedItems.Count>1?"Clone Selected Sprites":"Clone Sprite";
			this.cloneImageToolStripMenuItem.Text=this.cloneSpriteToolStripMenuItem.Text;
			this.deleteSpriteToolStripMenuItem.Text=this.lvImages.SelectedItems.Count>1?"Delete Selected Sprites":"Delete Sprite";
			this.deleteToolStripMenuItem.Text=this.deleteSpriteToolStripMenuItem.Text;

			this.reorderSpritesToolStripMenuItem.Text=this.lvImages.SelectedItems.Count>1?"Reorder Selected Sprites":"Reorder Sprite";
			this.reorderToolStripMenuItem.Text=this.reorderSpritesToolStripMenuItem.Text;

			this.recolorSpriteToolStripMenuItem1.Text=this.lvImages.SelectedItems.Count>1?"Recolor Selected Sprites":"Recolor Sprite";
			this.changeColorToolStripMenuItem.Text=this.recolorSpriteToolStripMenuItem1.Text;
			this.rearrangeColorPixelsToolStripMenuItem.Text=this.lvImages.SelectedItems.Count>1?"Rearrange Color Pixels for Selected Sprites...":"Rearrange Color Pixels...";
			this.rearrangeColorPixelsToolStripMenuItem1.Text=this.rearrangeColorPixelsToolStripMenuItem.Text;
				


			reorderToolStripMenuItem.Visible=true;
			deleteToolStripMenuItem.Visible=true;
			deleteSpriteToolStripMenuItem.Visible=true;
			reorderSpritesToolStripMenuItem.Visible=true;
			cloneImageToolStripMenuItem.Visible=true;
			copyToolStripMenuItem.Visible=true;
			cloneSpriteToolStripMenuItem.Visible=true;
			copyToolStripMenuItem1.Visible=cloneSpriteToolStripMenuItem.Available;

			recolorSpriteToolStripMenuItem1.Visible=true;
			changeColorToolStripMenuItem.Visible=true;

			rearrangeColorPixelsToolStripMenuItem.Visible=true;
			rearrangeColorPixelsToolStripMenuItem1.Visible=true;
		}

		/// <summary>
		/// Sums each sprite's CompiledSizeInBytes in list order; an empty list gives 0.
		/// </summary>
		private int GetProjectTotalBytes()
		{
			int total=0;
			foreach (ListViewItem lvi in this.lvImages.Items)
			{
				Sprite s=(Sprite) lvi.Tag;				
				total+=s.CompiledSizeInBytes;					
			}
			return total;
		}

		/// <summary>
		/// Shows the total in decimal and, when it fits in 16 bits, also as four lowercase hex
		/// digits. 300 shows 300 bytes ($012c); 70000 shows only the decimal figure.
		/// </summary>
		private void RecalculateProjectTotalBytes()
		{
			int total=GetProjectTotalBytes();
			lbTotalSize.Text=total.ToString()+" bytes";
			if (total<=0xFFFF) lbTotalSize.Text+=" ($"+total.ToString("x4")+")";				
		}

		/// <summary>
		/// Raised by the editor when sprite settings change. It refreshes the selected item's texts
		/// and both size displays.
		/// </summary>
		private void spriteEditor1_SpriteDataUpdated(object sender, System.EventArgs e)
		{			
			// update selected list item texts
			RefreshCurrentListItemAppearance();
			RecalculateProjectTotalBytes();
			UpdateProjectStatusBarText();
		}

		/// <summary>
		/// e.Label is null when the user cancels the edit, so nothing is changed.
		/// </summary>
		private void lvImages_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			if (e.Label==null) return;

			// Even if more than one sprite is prohibited or editing and is prohibited,
			// this function must handle the user input well
			if (this.lvImages.SelectedItems.Count==1) 
			{	
				// single item was selected, safe to allow the change because that's the same item that
				// user edited label of. This should also update the hstrip sprite editor to reflect the changes in label, if it's opened

				this.lvLabelEditedForItem=lvImages.SelectedItems[0];

				// sanitize label - only letters, digits and _ are left; also, trim leading and trailing _ and what's 
				// left from numbers at the leading edge.
				string cleanedLabel=System.Text.RegularExpressions.Regex.Replace(e.Label, "[^a-zA-Z0-9_]", "_").Trim();				
				// Each pass turns every __ into _ and so halves each run of underscores; five
				// passes collapse any run of up to 32 into one.
				cleanedLabel=cleanedLabel.Replace("__", "_").Replace("__", "_").Replace("__", "_").Replace("__", "_").Replace("__", "_");
				// Strips up to 999 leading digits. For example, 2 Ship! became 2_Ship_ above and
				// becomes _Ship_ here. If nothing is left, UpdateListItemAppearance later turns
				// the empty name into sprite.
				cleanedLabel=System.Text.RegularExpressions.Regex.Replace(cleanedLabel, "^[0-9]{1,999}", "").Trim();
				// Capped at 64 characters; the cut can leave a trailing underscore.
				if (cleanedLabel.Length>64) cleanedLabel=cleanedLabel.Substring(0,64);
				
				// update Sprite object, which will update the list item after that
				((Sprite) lvImages.SelectedItems[0].Tag).name=cleanedLabel;
				SetProjectChanged(true);


				RefreshCurrentListItemAppearance();

				// unfortunately, when inline editing is cancelled, the label is not
				// restored properly, swowing an invalid label. Another bug in the ListView.
				// Cannot hook into the Escape keypress as well, because there is no events for that.
				// But it should be corrected a little later.
				tmLabelEditRefrresh.Enabled=true;
			}
			else
			{
				// multiselection, refresh the edited label back to keep things consistent
				e.CancelEdit=true;
				this.lvLabelEditedForItem=null;

				// rename operation is prohibited for multiselection
				return;
			}
		}


		/// <summary>
		/// Updates the item name in the list, size, density, etc 
		/// </summary>
		private void RefreshCurrentListItemAppearance()
		{
			// refresh data in the listview item label, if applicable
			if (this.lvImages.SelectedItems.Count!=1 && lvLabelEditedForItem!=null) 
			{
				// Reselects the item just renamed when the label edit left no single selection, so
				// the branch below updates that item.
				this.lvLabelEditedForItem.Selected=true;
			}

			if (lvImages.SelectedItems.Count==1)
			{
				UpdateListItemAppearance(lvImages.SelectedItems[0]);

				// refresh the sprite ID on the right hand side, if there's an editor opened
				this.spriteEditor1.UpdateSpriteID(((Sprite) lvImages.SelectedItems[0].Tag).name);				
			}
		}

		/// <summary>
		/// Finds items by name, which UpdateListItemAppearance keeps unique, and refreshes every
		/// match.
		/// </summary>
		private void RefreshSpriteThumbnail(Sprite sprite)
		{			
			foreach (ListViewItem lvi in this.lvImages.Items)
			{
				// we'll find it by name from Sprite ref, because id doesn't exist before the item is saved
				if (((Sprite) lvi.Tag).name==sprite.name)
				{
					RefreshListItemThumbnail(lvi);			
				}			
			}
		}

		/// <summary>
		/// Update the bitmap that represents the sprite, selects the list item and scrolls to it
		/// When there's one list item selected, uses it, otherwise finds spprite in the list that's opened in the editor
		/// </summary>
		private void RefreshCurrentListItemThumbnail()
		{
			// first of all, select the list item and make it visible
			if (lvImages.SelectedItems.Count==1)
			{
				// just refresh the thumbnail, no selection change etc.
				RefreshListItemThumbnail(lvImages.SelectedItems[0]);								
			}
			else
			{
				// there is no single selected list item - look for one that's opened in the editor
				// and select it 
				foreach (ListViewItem lvi in this.lvImages.Items)
				{
					Sprite s=(Sprite) lvi.Tag;
					// IsEditingThis decides the match. The first item holding the editor's sprite
					// is refreshed and scrolled into view, and the search stops there.
					if (spriteEditor1.IsEditingThis(s))
					{
						RefreshListItemThumbnail(lvi);			
						lvi.EnsureVisible();
						return;
					}			
				}

				// if list item wasn't found, there's nothing to do actually.

			}
		}





		#endregion

		
		/// <summary>
		/// Runs once: the timer disables itself, the label is rewritten from the Sprite, and the
		/// remembered item is released.
		/// </summary>
		private void tmLabelEditRefrresh_Tick(object sender, System.EventArgs e)
		{
			tmLabelEditRefrresh.Enabled=false;
			RefreshCurrentListItemAppearance();
			lvLabelEditedForItem=null;
		}

		/// <summary>
		/// The event arguments carry the Sprite whose pixels changed. Its thumbnail is rebuilt, the
		/// project is marked changed, and reindexing refreshes the texts of every item.
		/// </summary>
		private void spriteEditor1_SpriteImageUpdated(object sender, System.EventArgs e)
		{
			Sprite s=((SpriteRemappedArgs) e).Sprite;

			if (s==null)
			{
				MessageBox.Show(this, "Cannot update sprite image. No sprite is available."+System.Environment.NewLine+"Try again", "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			RefreshSpriteThumbnail(s);
			this.SetProjectChanged(true);

			ReindexImages();
		}

		/// <summary>
		/// Clicking the face of the button opens the same zoom list as the arrow does.
		/// </summary>
		private void toolStripSplitButton1_ButtonClick(object sender, System.EventArgs e)
		{
			toolStripSplitButton1.ShowDropDown();
		}

		/// <summary>
		/// Clears every check, then checks the item whose literal exactly equals the current zoom.
		/// A zoom value not in the list leaves no item checked.
		/// </summary>
		private void toolStripSplitButton1_DropDownOpening(object sender, System.EventArgs e)
		{			
			mnuZoom25.Checked=false;
			mnuZoom50.Checked=false;
			mnuZoom75.Checked=false;
			mnuZoom100.Checked=false;
			mnuZoom125.Checked=false;
			mnuZoom150.Checked=false;
			mnuZoom200.Checked=false;

			if (this.spriteEditor1.GetZoom()==0.25F) {mnuZoom25.Checked=true;return;}
			if (this.spriteEditor1.GetZoom()==0.5F) {mnuZoom50.Checked=true;return;}
			if (this.spriteEditor1.GetZoom()==0.75F) {mnuZoom75.Checked=true;return;}
			if (this.spriteEditor1.GetZoom()==1F) {mnuZoom100.Checked=true;return;}
			if (this.spriteEditor1.GetZoom()==1.25F) {mnuZoom125.Checked=true;return;}
			if (this.spriteEditor1.GetZoom()==1.5F) {mnuZoom150.Checked=true;return;}
			if (this.spriteEditor1.GetZoom()==2F) {mnuZoom200.Checked=true;return;}
		}

		private void Form1_Resize(object sender, System.EventArgs e)
		{
			ArrangeControls();				
		}

		/// <summary>
		/// The position label gets 285 pixels when its text is longer than 30 characters, otherwise
		/// 225. The message label gets the form width minus the zoom button (when visible), that
		/// label and 50 pixels. On a form 1384 wide with the 120-pixel button and short text, it
		/// gets 1384-120-225-50 = 989.
		/// </summary>
		private void ArrangeControls()
		{
			int preferredWidth=(toolStripStatusLabel1.Text.Length>30)?285:225;			
			int newwidth=this.Width-(toolStripSplitButton1.Visible?toolStripSplitButton1.Width:0)-preferredWidth-50;
			this.toolStripStatusLabel1.Size=new Size(preferredWidth, this.toolStripStatusLabel1.Height);
			this.toolStripStatusLabel2.Size=new Size(newwidth, this.toolStripStatusLabel2.Height);
		}

		/// <summary>
		/// Position text can grow beyond 30 characters, which changes the widths computed in
		/// ArrangeControls.
		/// </summary>
		private void toolStripStatusLabel1_TextChanged(object sender, System.EventArgs e)
		{
			ArrangeControls();	
		}

		/// <summary>
		/// Shows the factor as a percentage: 1.25 reads Zoom: 125%.
		/// </summary>
		private void spriteEditor1_ZoomChanged(object sender, System.EventArgs e)
		{
			this.toolStripSplitButton1.Text="Zoom: "+(spriteEditor1.GetZoom()*100).ToString()+"%";
		}

		private void spriteEditor1_ImageEditorHidden(object sender, System.EventArgs e)
		{
			ShowImageEditorMenuItems(false);
		}

		private void spriteEditor1_ImageEditorShown(object sender, System.EventArgs e)
		{
			ShowImageEditorMenuItems(true);
		}

		/// <summary>
		/// Changes in rotation availability and in multicolour mode all re-run
		/// ShowImageEditorMenuItems with show true. That reads the editor's state again for the
		/// rotate item and for the multicolour fill items.
		/// </summary>
		private void spriteEditor1_ImageRotationAvailable(object sender, EventArgs e)
		{
			ShowImageEditorMenuItems(true);
		}

		private void spriteEditor1_ImageRotationUnavailable(object sender, EventArgs e)
		{
			ShowImageEditorMenuItems(true);
		}

		private void fillWithBackgroundColorToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.FillWithColor(PixelColor.Background);
		}

		private void fillWithMulti1ColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			spriteEditor1.FillWithColor(PixelColor.Multi1);
		}

		private void fillWithMulti2ColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			spriteEditor1.FillWithColor(PixelColor.Multi2);
		}

		private void fillWithCharacterColorToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.FillWithColor(PixelColor.Foreground);
		}

		private void horizontallyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.FlipImage(true);
		}

		private void verticallyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.FlipImage(false);
		}

		/// <summary>
		/// Each shift passes the check state of Rolling around to the editor together with the
		/// direction.
		/// </summary>
		private void upToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.ShiftImage(ShiftDirection.Up, this.rotateAroundToolStripMenuItem.Checked);
		}

		private void downToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.ShiftImage(ShiftDirection.Down, this.rotateAroundToolStripMenuItem.Checked);
		}

		private void leftToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.ShiftImage(ShiftDirection.Left, this.rotateAroundToolStripMenuItem.Checked);
		}

		private void rightToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.ShiftImage(ShiftDirection.Right, this.rotateAroundToolStripMenuItem.Checked);
		}

		private void spriteEditor1_MulticolorModeOff(object sender, System.EventArgs e)
		{
			ShowImageEditorMenuItems(true);
		}

		private void spriteEditor1_MulticolorModeOn(object sender, System.EventArgs e)
		{
			ShowImageEditorMenuItems(true);
		}

		/// <summary>
		/// This item and the editor keep each other in step. A click sends the new check state to
		/// the editor, and the editor's ImageShiftModeChanged event sets the check here.
		/// </summary>
		private void rotateAroundToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.SetImageShiftRollingAroundMode(rotateAroundToolStripMenuItem.Checked);
		}

		private void spriteEditor1_ImageShiftModeChanged(object sender, System.EventArgs e)
		{
			rotateAroundToolStripMenuItem.Checked=((CustomEventArgs)e).Value;
		}

		private void clockwiseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.RotateImage(true);
		}

		private void counterClockwiseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			spriteEditor1.RotateImage(false);
		}

		private void tpProjectImages_Resize(object sender, System.EventArgs e)
		{
			ResizeImagePanel();
		}

		private void spriteEditor1_ProjectChanged(object sender, System.EventArgs e)
		{
			SetProjectChanged(true);
		}

		/// <summary>
		/// Updates the asterisk and filename display after saving the project
		/// </summary>
		private void SetProjectChanged(bool changed)
		{
			// Stores the flag and rebuilds the caption: the fixed prefix, the project name or
			// Unnamed Project, the file name without its folder when there is one, and a trailing
			// * while changed. Name edits reach the caption this way, because
			// txtProjectName_TextChanged calls this method.
			this.isProjectChanged=changed;

			// update window caption
			string caption="Retro Sprite Workshop - ";
			if (this.txtProjectName.Text.Trim()=="")
			{
				caption+="Unnamed Project";
			}
			else 
			{
				caption+=this.txtProjectName.Text;
			}

			if (this.projectFileName!=null)
			{
				caption+=" - "+System.IO.Path.GetFileName(projectFileName);
			}

			caption+=changed?"*":"";
			this.Text=caption;

		}

		#region Project metadata GUI events

		/// <summary>
		/// Every metadata edit marks the project changed, including values set by code while
		/// loading or creating a project; those callers clear the flag afterwards.
		/// </summary>
		private void txtProjectName_TextChanged(object sender, System.EventArgs e)
		{
			SetProjectChanged(true);
		}

		private void txtComments_TextChanged(object sender, System.EventArgs e)
		{
			SetProjectChanged(true);
		}

		private void txtPlatform_TextChanged(object sender, System.EventArgs e)
		{
			SetProjectChanged(true);
		}

		#endregion

		/// <summary>
		/// Turning auto-export off clears the path and disables its controls. Turning it on fills
		/// in the default relative path .\name.inc taken from the project file name. Setting the
		/// path text also raises lbExportPath_TextChanged, which marks the project changed.
		/// </summary>
		private void cbAutoExport_CheckedChanged(object sender, System.EventArgs e)
		{
			SetProjectChanged(true);

			// if auto-export is disabled, remove the file name and disable the browse button
			if (!this.cbAutoExport.Checked)
			{
				this.lbExportPath.Text="";
				this.lbExportPath.Enabled=false;

				this.cbExportWithComments.Enabled=false;
				this.label7.Enabled=false;
				this.btnBrowseExportPath.Enabled=false;

			}
			else
			{

				lbExportPath.Text=".\\"+GetDefaultExportFileName();
				this.lbExportPath.Enabled=true;

				this.cbExportWithComments.Enabled=true;
				this.label7.Enabled=true;
				this.btnBrowseExportPath.Enabled=true;

			}

		}		

		#region Project save/load

		/// <summary>
		/// The dialog starts at the current project file. If loading fails, projectFileName is
		/// reset to null; by then LoadProjectFromFile has already replaced the contents with a
		/// blank project.
		/// </summary>
		private void OpenProject()
		{

			try
			{			
				openFileDialog1.FileName=this.projectFileName;													
				if (openFileDialog1.ShowDialog()==DialogResult.Cancel) return;
				
				LoadProjectFromFile(openFileDialog1.FileName);
				projectFileName=openFileDialog1.FileName;
			}
			catch (Exception ex)
			{
				projectFileName=null;
				MessageBox.Show("Failed to open project file '"+openFileDialog1.FileName+"'."+System.Environment.NewLine+System.Environment.NewLine+ex.Message, 
					"File Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// A cancelled dialog returns without changing projectFileName. Errors from
		/// SaveProjectToFile pass up to the caller, which shows them.
		/// </summary>
		private void SaveAs()
		{									
			this.saveFileDialog1.FileName=this.projectFileName;					
			if (saveFileDialog1.ShowDialog()==DialogResult.Cancel) return;
					
			projectFileName=this.saveFileDialog1.FileName;
			SaveProjectToFile();
		}

		/// <summary>
		/// Clears the list and thumbnails, then reads code settings, metadata and sprites numbered
		/// from 1, stopping when DeserializeSprite returns null or after 999. On any error it falls
		/// back to a blank project and rethrows with a Cannot open project file. prefix, so callers
		/// only have to report the message.
		/// </summary>
		private void LoadProjectFromFile(string fileName)
		{			
			try
			{
				this.Cursor=Cursors.WaitCursor;
				this.lvImages.Items.Clear();
				ilSprites.Images.Clear();
				this.ShowSpriteEditor(false);

				ProjectFileSerializer ser=new ProjectFileSerializer();
				ser.StartDeserialize(fileName);

				this.codeCommentSymbol=ser.GetProjectSetting("codeGenerator.Assembly.CommentSymbol");
				this.codeByteArray=ser.GetProjectSetting("codeGenerator.Assembly.ByteArray");
				this.codeConstantDeclaration=ser.GetProjectSetting("codeGenerator.Assembly.ConstantDeclaration");
				// Missing or empty code settings fall back to the same values the fields start
				// with.
				if (String.IsNullOrEmpty(this.codeCommentSymbol)) this.codeCommentSymbol=";";
				if (String.IsNullOrEmpty(this.codeByteArray)) this.codeByteArray="byt";
				if (String.IsNullOrEmpty(this.codeConstantDeclaration)) this.codeConstantDeclaration="{{NAME}} = {{VALUE}}";


				// load metadata
				this.txtProjectName.Text=ser.GetProjectSetting("ProjectName");
				this.txtComments.Text=ser.GetProjectSetting("Comments");
				this.txtPlatform.Text=ser.GetProjectSetting("Platform");
				this.lbCreatedOn.Text=ser.GetProjectSetting("CreatedOn");

				// Setting Checked can fire cbAutoExport_CheckedChanged, which overwrites the
				// export path and marks the project changed. That is why the path is read after
				// this line and the flag is cleared at the end.
				this.cbAutoExport.Checked=ser.GetProjectSettingBoolean("AutomaticExportOnSave");
				this.lbExportPath.Text=ser.GetProjectSetting("SourceCodeExportPath");
			

				this.cbExportWithComments.Checked=ser.GetProjectSettingBoolean("AutomaticExportWithComments");
				
				// export src path is either saved as an [relative] path to the project or it's a filename only
				// the latter is calculated before comparison, to reduces the complexity of the condition below:
				if (this.lbExportPath.Text=="" || this.lbExportPath.Text.StartsWith(".\\"))
				{					
					// A stored empty or .\ path is rebuilt from the file being opened: opening
					// game.spr gives .\game.inc.
					this.lbExportPath.Text=@".\"+System.IO.Path.GetFileNameWithoutExtension(fileName)+".inc";
				}

				try
				{
					// CharIndexOffset is stored as text. Values that do not convert, or that fall
					// outside the control's 0 to 255 range, end in the catch and give 0. Setting
					// Value raises udCharIndexBase_ValueChanged, which reindexes the list and
					// marks the project changed.
					udCharIndexBase.Value=Convert.ToInt32(ser.GetProjectSetting("CharIndexOffset"));
				}
				catch
				{
					udCharIndexBase.Value=0;
				}

				// load the sprite bitmaps from the project
				for(int i=1;i<1000;i++)
				{
					Sprite s=ser.DeserializeSprite(i);
					
					if (s==null)
					{
						break;
					}
					else
					{
						// Added without selection. Each add marks the project changed and copies
						// the sprite's settings into the defaults.
						AddNewSpriteToProject(s);
					}
				}

			
				this.projectFileName=fileName;
				// Cleared only after all setters and adds, because they mark the project changed
				// along the way.
				this.SetProjectChanged(false);
				// Puts the opened file at the front of the recent list and refreshes the menu.
				RegisterMRU(projectFileName, false);
				UpdateProjectStatusBarText();
				this.RecalculateProjectTotalBytes();
				ResetTemporaryPersistenceSettings();
				this.Cursor=Cursors.Default;

				ReindexImages();
			}
			catch (Exception ex)
			{
				this.Cursor=Cursors.Default;
				this.projectFileName=null;

				// Leaves a usable blank project behind before the error is passed up.
				this.CreateNewProject();
				throw new Exception("Cannot open project file. "+ex.Message);
			}
		}

		/// <summary>
		/// Writes the two ColorPixelRemap settings back to 0,1,2,3 for each new or loaded project;
		/// any error in writing them is ignored.
		/// </summary>
		private void ResetTemporaryPersistenceSettings()
		{
			try
			{
				ProjectFileSerializer.SetRegistrySetting("ColorPixelRemap", "0,1,2,3");
				ProjectFileSerializer.SetRegistrySetting("ColorPixelRemap_multi", "0,1,2,3");
			}
			catch{}
		}

		/// <summary>
		/// Adds a new sprite to the project - updates GUI
		/// </summary>
		private ListViewItem AddNewSpriteToProject(Sprite s)
		{
			return AddNewSpriteToProject(s, AddSpriteAction.None);
		}

		/// <summary>
		/// Wraps an existing Sprite in a list item with a placeholder thumbnail, then draws the
		/// real thumbnail and marks the project changed. For SelectAndOpen it also makes the item
		/// the only selection and opens it. It does not reindex; callers do that once after their
		/// loop.
		/// </summary>
		private ListViewItem AddNewSpriteToProject(Sprite s, AddSpriteAction action)
		{
			// add a loaded bitmap to the project image list 
			ListViewItem lvi=new ListViewItem(s.name); // name is the sprite's name

			lvi.Tag=s;
			lvi.SubItems.Add("");
			lvi.SubItems.Add("0"); // item index in list

			// refresh item colors, size labels and text hints
			UpdateListItemAppearance(lvi);

			// refresh thumbnail for the list view item
			string itemKey=DateTime.Now.ToString("yyyyMMddHHmmss")+rnd.Next(0, 999999).ToString();
			Image image=CreateSpriteThumbnailImage(null, ilSprites.ImageSize);
			ilSprites.Images.Add(itemKey, image);
			lvi.ImageKey=itemKey;
			lvImages.Items.Add(lvi);			
			// Select adds to the current selection without clearing it, which is how clone and
			// paste end up with all new items selected. None leaves the item unselected.
			lvi.Selected=action==AddSpriteAction.Select;			
			// Replaces the placeholder with the real image; this also copies the sprite's settings
			// into the default* fields.
			RefreshListItemThumbnail(lvi);
			UpdateListItemAppearance(lvi);

			UpdateProjectStatusBarText();	
			this.RecalculateProjectTotalBytes();
			this.SetProjectChanged(true);

			// act according to the specified parameter - 
			// if opening the new item for editing is requested, lviI must be selected etc.
			if(action==AddSpriteAction.SelectAndOpen)
			{
				// and load the new item into the image editor

				// deselect all sprites
				foreach (ListViewItem lvi1 in this.lvImages.Items) 
				{
					lvi1.Selected=false;
				}

				// select the new sprite in this.lvImages
				lvi.Selected=true;

				// edit the selected sprite
				this.OpenSelectedSpriteForEditing();
			}

			return lvi;

		}


		/// <summary>
		/// Requires projectFileName to be set. It writes metadata, code settings and the sprites,
		/// registers the file as most recent, and writes the source file when auto-export is on.
		/// Errors are rethrown with a Cannot save project. prefix. The dirty flag is cleared only
		/// after every step has succeeded.
		/// </summary>
		private void SaveProjectToFile()
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;

				UpdateProjectStatusBarText("Saving...");

				ProjectFileSerializer ser=new ProjectFileSerializer();
				ser.StartSerialize();

				// write metadata
				ser.SerializeData("ProjectName", this.txtProjectName.Text);
				ser.SerializeData("Comments", this.txtComments.Text);
				ser.SerializeData("Platform", this.txtPlatform.Text);
				ser.SerializeData("CreatedOn", this.lbCreatedOn.Text);
				ser.SerializeData("AutomaticExportOnSave", this.cbAutoExport.Checked);
				string exportPath=this.lbExportPath.Text;

				// the default relative export path is not written to the project file, it is derived from the project file name on load
				if (exportPath.StartsWith(".\\"))
				{
					exportPath="";
				}

				ser.SerializeData("SourceCodeExportPath", exportPath);
				ser.SerializeData("AutomaticExportWithComments", this.cbExportWithComments.Checked);
				ser.SerializeData("CharIndexOffset", this.udCharIndexBase.Value.ToString());
				ser.SerializeData("codeGenerator.Assembly.CommentSymbol", this.codeCommentSymbol.Trim());
				ser.SerializeData("codeGenerator.Assembly.ByteArray", this.codeByteArray.Trim());
				ser.SerializeData("codeGenerator.Assembly.ConstantDeclaration", this.codeConstantDeclaration.Trim());

				// serialize bitmaps and their details 
				int currentImageIndex=1;
				foreach (ListViewItem lvi in lvImages.Items)
				{
					// Sprites are numbered from 1 in list order, matching LoadProjectFromFile,
					// which reads from 1 until a number is missing.
					ser.SerializeSprite(currentImageIndex, (Sprite) lvi.Tag);
					currentImageIndex++;
				}

				ser.SerializeDataToFile(this.projectFileName);								
				RegisterMRU(this.projectFileName, false);

				string fileName;
				// A default path exports next to the project file: saving game.spr writes game.inc
				// in the same folder and the box shows .\game.inc. Any other text is used as the
				// path as it stands.
				if (lbExportPath.Text=="" || lbExportPath.Text.StartsWith(".\\"))
				{
					fileName=System.IO.Path.GetDirectoryName(this.projectFileName)+System.IO.Path.DirectorySeparatorChar+this.GetDefaultExportFileName();
					lbExportPath.Text=".\\"+this.GetDefaultExportFileName();
				}
				else
				{
					fileName=lbExportPath.Text;
				}

				if (this.cbAutoExport.Checked)
				{
					// ExportProjectToAsmFormat reports its own errors in a message box, so a
					// failed export does not stop the save from completing.
					this.ExportProjectToAsmFormat(fileName, this.cbExportWithComments.Checked);
				}				

				UpdateProjectStatusBarText("Saved to "+this.projectFileName);
				SetProjectChanged(false);
				this.Cursor=Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor=Cursors.Default;
				throw new Exception("Cannot save project. "+ex.Message);
			}
		}

		/// <summary>
		/// Returns true only when the project was written; a project with no file name goes through
		/// SaveAs. Errors are shown here, so the close, new and open prompts can simply stop on
		/// false.
		/// </summary>
		private bool SaveProject()
		{
			try
			{
				if (projectFileName==null)
				{
					SaveAs();
					// A cancelled file dialog leaves the project without a file name: nothing was saved.
					return projectFileName!=null;
				}
				else
				{
					SaveProjectToFile();
					return true;
				}
			}
			catch (Exception ex)
			{						
				MessageBox.Show(this, "Cannot save file. "+ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
		}



		#endregion 

		/// <summary>
		/// Yes saves, and the form still closes only if the save went through. No closes without
		/// saving. Cancel keeps the form open.
		/// </summary>
		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// confirm saving the project on close
			// but aboard the confirmation, if the app was terminated because it crashed on startup 
			if (isErrorOnInit) return;

			if (isProjectChanged)
			{
			
				DialogResult res=MessageBox.Show(this, "There are unsaved changes in the project. Do you want to save them before closing?", "Confirm Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
			
				if (res==DialogResult.Cancel)
				{
					e.Cancel=true;
					return;
				}
				
				if (res==DialogResult.Yes)
				{
					if (!SaveProject())
					{
						e.Cancel=true;
					}
				}
			}

			
		}

		private void saveProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveProject();
		}

		/// <summary>
		/// Save As errors are shown here, because SaveAs lets them pass up.
		/// </summary>
		private void saveProjectAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try 
			{
				SaveAs();
			}
			catch(Exception ex)
			{						
				MessageBox.Show(this, "Cannot save file. "+ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}



		/// <summary>
		/// Same order as AskBeforeOpen: Cancel, or a save that fails or is cancelled, keeps the
		/// current project.
		/// </summary>
		private void newProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (isProjectChanged)
			{
				DialogResult res=MessageBox.Show(this, "There are unsaved changes in the project. Do you want to save them before creating new project?", "Confirm Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if (res==DialogResult.Cancel) return;
				if (res==DialogResult.Yes) 
				{
					if (!SaveProject()) return;
				}
			}

			CreateNewProject();
		}

		private void openProjectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (AskBeforeOpen())
			{
				OpenProject();
			}
		}

		private void blankSpriteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AddNewImageToProject("sprite", true);	
			ReindexImages();
		}


		/// <summary>
		/// Asks once for the whole selection. Each removed item's thumbnail is removed from
		/// ilSprites by key, and ReindexImages then rewrites the indices and character offsets of
		/// the items that remain.
		/// </summary>
		private void DeleteSelectedSprites()
		{
			if (this.lvImages.SelectedItems.Count==0) return;

			int itemsCount=lvImages.SelectedItems.Count;

			if (MessageBox.Show(this, "Are you sure to remove "+itemsCount.ToString()+" selected sprite(s) from the project?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)
			{
				foreach (ListViewItem lvi in this.lvImages.SelectedItems) 
				{
					ilSprites.Images.RemoveByKey(lvi.ImageKey);
					lvi.Remove();
				}

				SetProjectChanged(true);
				UpdateProjectStatusBarText();
				RecalculateProjectTotalBytes();
				ReindexImages();
			}
		}

		private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedSprites();
		}

		/// <summary>
		/// Deselects each original and adds its Clone with Select. When the loop ends, the copies
		/// appended at the end of the list form the selection.
		/// </summary>
		private void CloneSelectedSprites()
		{
			if (this.lvImages.SelectedItems.Count==0) return;

			foreach (ListViewItem lvi0 in this.lvImages.SelectedItems) 
			{
				Sprite existingSprite=(Sprite) lvi0.Tag;
				lvi0.Selected=false;
				AddNewSpriteToProject(existingSprite.Clone(), AddSpriteAction.Select);
			}

			ReindexImages();
		}

		private void lvImages_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Delete)	DeleteSelectedSprites();
		}

		/// <summary>
		/// Keeps the checks in both View menus in step. Item tooltips show only in the icon view,
		/// where the details columns are not visible.
		/// </summary>
		private void SetSpriteListView(bool details)
		{
			detailsViewToolStripMenuItem.Checked=details;
			largeIconsToolStripMenuItem.Checked=!details;
			detailsToolStripMenuItem.Checked=details;
			largeIconsToolStripMenuItem1.Checked=!details;

			if (details)
			{
				lvImages.View=View.Details;
				lvImages.ShowItemToolTips=false;
			}
			else
			{
				lvImages.View=View.LargeIcon;
				lvImages.ShowItemToolTips=true;
			}
		
		}

		private void detailsViewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetSpriteListView(true);
		}

		private void largeIconsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetSpriteListView(false);
		}

		private void detailsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetSpriteListView(true);
		}

		private void largeIconsToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			SetSpriteListView(false);
		}

		private void blankSpriteToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			AddNewImageToProject("sprite", true);	
			ReindexImages();
		}

		private void cloneImageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CloneSelectedSprites();		
		}

		private void cloneSpriteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CloneSelectedSprites();		
		}

		/// <summary>
		/// Selection commands show only on the sprite tab (index 0) and only with something
		/// selected. Their captions follow the same singular or plural rule as in
		/// lvImages_SelectedIndexChanged.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			spriteListToolStripMenuItem.Visible=tabControl1.SelectedIndex==0 && lvImages.SelectedItems.Count!=0;
			deleteSpriteToolStripMenuItem.Visible=tabControl1.SelectedIndex==0 && lvImages.SelectedItems.Count!=0;
			cloneSpriteToolStripMenuItem.Visible=tabControl1.SelectedIndex==0 && lvImages.SelectedItems.Count!=0;
			reorderSpritesToolStripMenuItem.Visible=tabControl1.SelectedIndex==0 && lvImages.SelectedItems.Count!=0;
			cloneImageToolStripMenuItem.Visible=tabControl1.SelectedIndex==0 && lvImages.SelectedItems.Count!=0;
			copyToolStripMenuItem.Visible=cloneImageToolStripMenuItem.Available;

			recolorSpriteToolStripMenuItem1.Visible=tabControl1.SelectedIndex==0 && lvImages.SelectedItems.Count!=0;
			changeColorToolStripMenuItem.Visible=tabControl1.SelectedIndex==0 && lvImages.SelectedItems.Count!=0;
		
			rearrangeColorPixelsToolStripMenuItem1.Visible=tabControl1.SelectedIndex==0 && lvImages.SelectedItems.Count!=0;
			rearrangeColorPixelsToolStripMenuItem.Visible=tabControl1.SelectedIndex==0 && lvImages.SelectedItems.Count!=0;

			this.cloneSpriteToolStripMenuItem.Text=this.lvImages.SelectedItems.Count>1?"Clone Selected Sprites":"Clone Sprite";
			this.cloneImageToolStripMenuItem.Text=this.cloneSpriteToolStripMenuItem.Text;
			this.deleteSpriteToolStripMenuItem.Text=this.lvImages.SelectedItems.Count>1?"Delete Selected Sprites":"Delete Sprite";
			this.deleteToolStripMenuItem.Text=this.deleteSpriteToolStripMenuItem.Text;

			this.reorderSpritesToolStripMenuItem.Text=this.lvImages.SelectedItems.Count>1?"Reorder Selected Sprites":"Reorder Sprite";
			this.reorderToolStripMenuItem.Text=this.reorderSpritesToolStripMenuItem.Text;

			this.recolorSpriteToolStripMenuItem1.Text=this.lvImages.SelectedItems.Count>1?"Recolor Selected Sprites":"Recolor Sprite";
			this.changeColorToolStripMenuItem.Text=this.recolorSpriteToolStripMenuItem1.Text;
			this.rearrangeColorPixelsToolStripMenuItem.Text=this.lvImages.SelectedItems.Count>1?"Rearrange Color Pixels for Selected Sprites...":"Rearrange Color Pixels...";
			this.rearrangeColorPixelsToolStripMenuItem1.Text=this.rearrangeColorPixelsToolStripMenuItem.Text;
			this.copyToolStripMenuItem1.Visible=cloneSpriteToolStripMenuItem.Available;

		}

		private void deleteSpriteToolStripMenuItem_Click(object sender, EventArgs e)
		{		
			DeleteSelectedSprites();
		}

		/// <summary>
		/// Exports project as Macro Assembler include file format
		/// </summary>
		private StringBuilder GenerateMacroAssemblerFileFormat(string fileName, bool includeComments, int charIndexOffset)
		{
			// Builds the assembler include text. It writes a header, then for each sprite optional
			// comment lines, six constants, and either one labelled block of byte lines or, for
			// pre-rendered sprites, one labelled block per shifted frame, then a footer. Comment
			// lines begin with codeCommentSymbol and data lines with codeByteArray, both project
			// settings.
			StringBuilder output=new StringBuilder();
			
			// write header: project name, comments, target platform etc.
			output.Append(codeCommentSymbol+" ==================== Retro Sprite Workshop Project "+(fileName!=null?("("+fileName+")"):"")+" ========================"+System.Environment.NewLine);
			if (includeComments)
			{					
				output.Append(codeCommentSymbol+" Generated On:       "+DateTime.Now+System.Environment.NewLine);
				output.Append(codeCommentSymbol+" Project Name:       "+this.txtProjectName.Text+System.Environment.NewLine);
				// Each newline in the project comments is followed by the comment symbol and
				// padding, so every line of a multi-line comment stays a comment and lines up.
				output.Append(codeCommentSymbol+" Project Comments:   "+this.txtComments.Text.Replace(System.Environment.NewLine, System.Environment.NewLine+codeCommentSymbol+"                     ").Trim()+System.Environment.NewLine);
				output.Append(codeCommentSymbol+" Target Platform:    "+this.txtPlatform.Text+System.Environment.NewLine);
				output.Append(codeCommentSymbol+" Project Created On: "+this.lbCreatedOn.Text+System.Environment.NewLine);
				output.Append(System.Environment.NewLine);
			}

			int currentImageIndex=1;
			int currentCharIndex=charIndexOffset;
			foreach (ListViewItem lvi in lvImages.Items)
			{
				Sprite s=(Sprite) lvi.Tag;
				
				// write sprite bitmap info, if necessary
				if (includeComments)
				{
					output.Append(codeCommentSymbol+" ==================== Sprite "+currentImageIndex.ToString()+" ========================"+System.Environment.NewLine);
					output.Append(codeCommentSymbol+" Sprite ID:       "+s.name+System.Environment.NewLine);
					output.Append(codeCommentSymbol+" Sprite Comments: "+(s.description??"").Replace(System.Environment.NewLine, System.Environment.NewLine+codeCommentSymbol+"                  ").Trim()+System.Environment.NewLine);
					output.Append(codeCommentSymbol+" Dimensions:      "+(s.widthInBytes*8).ToString()+" x "+s.heightInPixels.ToString()+" pixels"+System.Environment.NewLine);
					output.Append(codeCommentSymbol+" Color Mode:      "+(s.multicolorMode?"Multicolor (4 colors, 2 bits per pixel)":"Hi-Res (2 colors, 1 bit per pixel)")+System.Environment.NewLine);
					output.Append(codeCommentSymbol+" Byte Order:      "+s.byteAlignment.ToString()+System.Environment.NewLine);
					if (s.prerenderSoftwareSprite)
					{
						output.Append(codeCommentSymbol+" Pre-rendering:   "+s.renderingPrecision.ToString()+System.Environment.NewLine);					
					}
					output.Append(System.Environment.NewLine);
				}
				
				output.Append(this.GenerateAssemblyConstantDeclaration(s.name+"_WIDTH_PX", s.widthInBytes*8)+System.Environment.NewLine);
				output.Append(this.GenerateAssemblyConstantDeclaration(s.name+"_HEIGHT_PX", s.heightInPixels)+System.Environment.NewLine);
				output.Append(this.GenerateAssemblyConstantDeclaration(s.name+"_BIT_PER_PX", s.multicolorMode?"2":"1")+System.Environment.NewLine);
				// _INDEX is zero-based, while currentImageIndex starts at 1 for the Sprite banner.
				output.Append(this.GenerateAssemblyConstantDeclaration(s.name+"_INDEX", currentImageIndex-1)+System.Environment.NewLine);
				// _CHAR_INDEX starts at the offset passed in and grows by each sprite's
				// SizeInChars, giving the same sequence ReindexImages shows in the list.
				output.Append(this.GenerateAssemblyConstantDeclaration(s.name+"_CHAR_INDEX", currentCharIndex)+System.Environment.NewLine);
				currentCharIndex+=s.SizeInChars;

				if (!s.prerenderSoftwareSprite)
				{
					output.Append(this.GenerateAssemblyConstantDeclaration(s.name+"_NUM_FRAMES", 1)+System.Environment.NewLine);
					
					output.Append(s.name+":"+System.Environment.NewLine);

					// export sprite
					
					int spacesFillLength=s.name.Length+1; // the length of the string to setup alignment for constants and instructions
					
					string[] exportedLines=s.GetExportedData(true, 64);

					foreach (string line in exportedLines) 
					{					
						// Byte lines are indented by the width of name: so the directives line up
						// after the label; a sprite named ship gets five spaces.
						output.Append(ProjectFileSerializer.Spaces(spacesFillLength)+codeByteArray+" "+line+System.Environment.NewLine);					
					}
					output.Append(System.Environment.NewLine);
				}
				else
				{
					// export multiple versions, shift by 1 pixel at a time
					
					// make a copy of the image and widen it so that there is always one byte to the right to write
					Sprite wide=s.Clone();
					// Only the clone is widened and shifted; s keeps its own width and pixels.
					wide.widthInBytes=wide.widthInBytes+1;


					int framesCount;												  

					if (wide.renderingPrecision==SoftwareSpriteRenderingPrecision.High8Frames)
					{
						framesCount=8; // shift by 1							
					}
					else if (wide.renderingPrecision==SoftwareSpriteRenderingPrecision.Medium4Frames)
					{
						framesCount=4; // shift by 2
					}
					else // soft
					{
						framesCount=2;														
					}

					// Frames times shift covers one byte. High8Frames gives 8 frames of 1 pixel;
					// Medium4Frames gives 4 frames of 2 pixels; anything else gives 2 frames of 4
					// pixels. In multicolour mode the shift is halved because a pixel there is two
					// columns wide. For example, Medium4Frames in multicolour gives 4 frames
					// shifted 1 multicolour pixel apart.
					int pixelsToShift=8/framesCount;
					if (wide.multicolorMode) pixelsToShift/=2;
							
									
					// Frame count chosen above, for example 4 for Medium4Frames.
					output.Append(this.GenerateAssemblyConstantDeclaration(s.name+"_NUM_FRAMES", framesCount)+System.Environment.NewLine);

					// save the sprite, shift it, save, shift it again
					for (int j=0;j<framesCount;j++)
					{
					// export sprite
						output.Append(wide.name+"_frame"+(j+1).ToString()+":"+System.Environment.NewLine);
						// The indent matches the width of name_frameN: for a single-digit N, which
						// is 8 characters longer than the name.
						int spacesFillLength=wide.name.Length+8; // the length of the string to setup alignment for constants and instructions
						
						string[] exportedLines=wide.GetExportedData(true, 64);

						foreach (string line in exportedLines) 
						{					
							output.Append(ProjectFileSerializer.Spaces(spacesFillLength)+codeByteArray+" "+line+System.Environment.NewLine);													
						}

						output.Append(System.Environment.NewLine);

						// shift the widened sprite by the calculated number of pixels
						for (int k=0;k<pixelsToShift; k++)
						{
							// Shifts without wrap-around. After the last frame this shift is made
							// but not written out.
							wide.ShiftImage(ShiftDirection.Right, false);
						}						
					}
				}

				currentImageIndex++;				
			}
			
			// write the footer
			output.Append(codeCommentSymbol+" ==================== Retro Sprite Workshop Project END ========================"+System.Environment.NewLine);
			
			return output;

		}


		/// <summary>
		/// Fills both placeholders of the project template. With the default template,
		/// ship_HEIGHT_PX and 21 give ship_HEIGHT_PX = 21; a null value leaves the right-hand side
		/// empty.
		/// </summary>
		private string GenerateAssemblyConstantDeclaration(string name, object value)
		{					
			return codeConstantDeclaration.Replace("{{NAME}}", name).Replace("{{VALUE}}", value==null?"":value.ToString());
		}

		/// <summary>
		/// Exports project as BASIC data lines format
		/// </summary>
		private StringBuilder GenerateBasicFileFormat(string fileName, bool includeComments)
		{
			// Emits numbered BASIC lines starting at 1000: REM lines for comments and DATA lines
			// for the bytes, with unnumbered blank lines between sprites. Pre-rendered sprites use
			// the same frame and shift rules as the assembler export, and each frame starts with a
			// REM line naming it. The fileName argument is not written into the output.
			StringBuilder output=new StringBuilder();
			

			int currentLineNumber=1000;
			if (includeComments)
			{
				output.Append(currentLineNumber+++" REM Project Name: "+this.txtProjectName.Text+System.Environment.NewLine);
				output.Append(System.Environment.NewLine);
			}

			foreach (ListViewItem lvi in lvImages.Items)
			{
				Sprite s=(Sprite) lvi.Tag;
				
				// write sprite bitmap info, if necessary
				if (includeComments)
				{
					output.Append(currentLineNumber+++" REM Sprite ID: "+s.name+System.Environment.NewLine);
					output.Append(currentLineNumber+++" REM Dimensions: "+(s.widthInBytes*8).ToString()+" x "+s.heightInPixels.ToString()+" pixels"+System.Environment.NewLine);
					output.Append(currentLineNumber+++" REM Color Mode: "+(s.multicolorMode?"Multicolor (4 colors, 2 bits per pixel)":"Hi-Res (2 colors, 1 bit per pixel)")+System.Environment.NewLine);
					output.Append(currentLineNumber+++" REM Byte Order: "+s.byteAlignment.ToString()+System.Environment.NewLine);
					if (s.prerenderSoftwareSprite)
					{
						output.Append(currentLineNumber+++" REM Pre-rendering: "+s.renderingPrecision.ToString()+System.Environment.NewLine);
					}
					output.Append(System.Environment.NewLine);
				}
					
				if (!s.prerenderSoftwareSprite)
				{
					// export bitmap data as BASIC lines 8 lines of 8 bytes max							
					string[] exportedLines=s.GetExportedData(false, 8);

					foreach (string line in exportedLines) 
					{					
						output.Append(currentLineNumber+++" DATA "+line+System.Environment.NewLine);					
					}
				}
				else
				{
					// export multiple versions, shift by 1 pixel at a time
					
					// make a copy of the image and widen it so that there is always one byte to the right to write
					Sprite wide=s.Clone();
					wide.widthInBytes=wide.widthInBytes+1;
				
					int framesCount;

					if (wide.renderingPrecision==SoftwareSpriteRenderingPrecision.High8Frames)
					{
						framesCount=8; // shift by 1							
					}
					else if (wide.renderingPrecision==SoftwareSpriteRenderingPrecision.Medium4Frames)
					{
						framesCount=4; // shift by 2
					}
					else // soft
					{
						framesCount=2;														
					}

					int pixelsToShift=8/framesCount;
					if (wide.multicolorMode) pixelsToShift/=2;
				
					// save the sprite, shift it, save, shift it again
					for (int j=0;j<framesCount;j++)
					{
						// export sprite

						output.Append(currentLineNumber+++" REM "+wide.name+" (Frame"+(j+1).ToString()+")"+System.Environment.NewLine);
						

						string[] exportedLines=wide.GetExportedData(false, 8);

						foreach (string line in exportedLines) 
						{					
							output.Append(currentLineNumber+++" DATA "+line+System.Environment.NewLine);
						}

						// shift the widened sprite by the calculated number of pixels
						for (int k=0;k<pixelsToShift; k++)
						{
							wide.ShiftImage(ShiftDirection.Right, false);
						}
					}
				}

				output.Append(System.Environment.NewLine);
			}
			
			return output;
				
		}
		
		/// <summary>
		/// A null fileName means the clipboard, and the format then comes from the extension of the
		/// last file export; otherwise the file's own extension chooses the format and the path is
		/// remembered. .inc or no extension gives assembler, .bas gives BASIC, and any other
		/// extension writes a one-line Unsupported format text. After an export to sprites.bas, for
		/// example, Export to Clipboard copies BASIC.
		/// </summary>
		private void ExportProjectToAsmFormat(string fileName, bool includeComments)
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;

				// get the file extension to decide on which file format to use 
				string ext;
				
				// get target extension from save as dialog or from the same export previously used 
				if (fileName==null)
				{							
					ext=System.IO.Path.GetExtension(lastManualExportToFile??"").ToLower();
				}
				else
				{
					lastManualExportToFile=fileName;
					ext=System.IO.Path.GetExtension(fileName).ToLower();
				}
				
				StringBuilder output;
				if (ext==".inc" || ext=="")
				{
					// The character offset comes from udCharIndexBase, so exported _CHAR_INDEX
					// values match the list's Char column.
					output=GenerateMacroAssemblerFileFormat(fileName, includeComments, (int) udCharIndexBase.Value);
				}
				else if (ext==".bas")
				{
					output=GenerateBasicFileFormat(fileName, includeComments);
				}
				else
				{
					output=new StringBuilder("Unsupported format ("+ext+")");
				}
				
				// write output to the file (or to the clibboard)
				if (fileName==null)
				{
					Clipboard.SetText(output.ToString());  			
					UpdateProjectStatusBarText("Source code copied to Clipboard");
				}
				else
				{				
					System.IO.File.WriteAllText(fileName, output.ToString());  
					UpdateProjectStatusBarText("Source code saved to "+exportFileDialog1.FileName);										
				}

				this.Cursor=Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show(this, "Cannot export project to source code."+System.Environment.NewLine+ex.Message, "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		

		/// <summary>
		/// The chosen path is remembered before exporting, so later clipboard exports use its
		/// format.
		/// </summary>
		private void exportToFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (exportFileDialog1.ShowDialog(this)==DialogResult.Cancel) return;
			lastManualExportToFile=exportFileDialog1.FileName;				
			ExportProjectToAsmFormat(exportFileDialog1.FileName, this.exportWithCommentsAndMetadataToolStripMenuItem.Checked);
			
		}

		private void exportToClipboardToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExportProjectToAsmFormat(null, this.exportWithCommentsAndMetadataToolStripMenuItem.Checked);
		}

		private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
		}

		private void lbExportPath_TextChanged(object sender, System.EventArgs e)
		{
			SetProjectChanged(true);
		}

		private void cbExportWithComments_CheckedChanged(object sender, System.EventArgs e)
		{
			SetProjectChanged(true);
		}

		/// <summary>
		/// Project file name with the extension .inc: game.spr gives game.inc, and a project never
		/// saved gives export.inc. No folder is included.
		/// </summary>
		private string GetDefaultExportFileName()
		{
			if (String.IsNullOrEmpty(this.projectFileName)) return "export.inc";
			return System.IO.Path.GetFileNameWithoutExtension(this.projectFileName)+".inc";
		}

		/// <summary>
		/// When the box holds the default, the dialog proposes the default file in the project's
		/// folder. The chosen full path is stored and exported to at once, using the File menu's
		/// comment setting rather than cbExportWithComments.
		/// </summary>
		private void btnBrowseExportPath_Click(object sender, System.EventArgs e)
		{

			// suggest a default name
			if (lbExportPath.Text=="" || lbExportPath.Text.StartsWith(".\\"))
			{
				this.exportFileDialog1.FileName=System.IO.Path.GetDirectoryName(this.projectFileName)+System.IO.Path.DirectorySeparatorChar+this.GetDefaultExportFileName();
			}

			if (exportFileDialog1.ShowDialog(this)==DialogResult.Cancel) return;
			this.lbExportPath.Text=exportFileDialog1.FileName;
			lbExportPath.Refresh();

			// automatically export froject to the selected file
			ExportProjectToAsmFormat(exportFileDialog1.FileName, this.exportWithCommentsAndMetadataToolStripMenuItem.Checked);
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void exportFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Resize the metadata tab page according to the form size - make the important text boxes wider
		/// </summary>
		private void tpProjectMetadata_Resize(object sender, System.EventArgs e)
		{
			// Stretches each text box to the page width minus its left edge and 10 pixels,
			// treating pages narrower than 250 as 250. The export box also leaves room for the
			// browse button, placed 10 pixels after it. At 489 wide the name box becomes
			// 489-148-10 = 331 and the export box 489-148-58-20 = 263.
			int newTextBoxWidth=tpProjectMetadata.Width;
			if (newTextBoxWidth<250) newTextBoxWidth=250;
			txtProjectName.Width=newTextBoxWidth-txtProjectName.Left-10;
			txtComments.Width=newTextBoxWidth-txtComments.Left-10;
			txtPlatform.Width=newTextBoxWidth-txtPlatform.Left-10;

			lbExportPath.Width=newTextBoxWidth-lbExportPath.Left-btnBrowseExportPath.Width-20;
			btnBrowseExportPath.Left=lbExportPath.Left+lbExportPath.Width+10;


		}

		/// <summary>
		/// Moves each selected item one place by swapping it with an unselected neighbour. Going
		/// up, items are visited top-down, so a block moves together: A B* C* becomes B* A C* and
		/// then B* C* A. A selected neighbour blocks the swap, so a block touching the end it moves
		/// toward stays where it is. Going down, items are visited bottom-up for the same reason.
		/// </summary>
		private void ReorderSelectedSprites(ShiftDirection dir)
		{
			// left-right only has meaning in the editor; in the project, the sprites
			// go in certain order and that's it - can't shift them horizontally
			if (dir==ShiftDirection.Left || dir==ShiftDirection.Right) return;

			// for up, iterate all the bitmaps and up every combination of selected and unselected
			// bitmaps. 
			// For down, the order of items in the list must updated as well.
			if (dir==ShiftDirection.Up)
			{
				
				for (int i=0;i<lvImages.Items.Count;i++) 
				{
					// the first item cannot be moved up
					if (lvImages.Items[i].Selected && i>0)
					{						
						ListViewItem unselectedItemUp=lvImages.Items[i-1];

						// but selected up must be not selected
						if (!unselectedItemUp.Selected)
						{
							ListViewItem currentItem=lvImages.Items[i];							

							// swap list items in the list
							SwapImages(currentItem, unselectedItemUp);

							unselectedItemUp.EnsureVisible();
							currentItem.Focused=false;
							unselectedItemUp.Focused=true;
						}

					}
				}	
			}
			else if (dir==ShiftDirection.Down)
			{
				for (int i=lvImages.Items.Count-1;i>=0;i--) 
				{
					// the last item cannot be moved down
					if (lvImages.Items[i].Selected && i<lvImages.Items.Count-1)
					{
						// but selected down must be not selected
						ListViewItem unselectedItemDown=lvImages.Items[i+1];
						if (!unselectedItemDown.Selected)
						{
							ListViewItem currentItem=lvImages.Items[i];
							SwapImages(currentItem, unselectedItemDown);

							unselectedItemDown.EnsureVisible();
							currentItem.Focused=false;
							unselectedItemDown.Focused=true;
						}
					}
				}			
			}

			UpdateProjectStatusBarText();	
			this.RecalculateProjectTotalBytes();
			
			// The index column of the swapped items is out of date until this rewrites it.
			ReindexImages();
		}

		/// <summary>
		/// Swaps the content of two items instead of moving the items: text, Sprite, image key,
		/// details and tooltip. The index column is left for ReindexImages.
		/// </summary>
		private void SwapImages(ListViewItem lv1, ListViewItem lv2)
		{
			// save sprite
			Sprite s1obj=(Sprite) lv1.Tag;
			
			// save label
			string s1txt=lv1.Text;

			// save images correspond to the list item, 
			// this includes both bitmap reference AND sprite attributes info bitmap
			string s1img=lv1.ImageKey;


			// save sprite length "9 bytes, 72 pixels"
			string s1Len=lv1.SubItems[1].Text;

			// save tooltip
			string s1Tip=lv1.ToolTipText;

			// save selectedness
			bool s1Sel=lv1.Selected;
			bool s2Sel=lv2.Selected;

			
			// copy lv2 to lv1
			lv1.Text=lv2.Text;
			lv1.Tag=lv2.Tag;
			lv1.ImageKey=lv2.ImageKey;
			lv1.SubItems[1].Text=lv2.SubItems[1].Text;
			lv1.ToolTipText=lv2.ToolTipText;

			// copy lv1 to lv2
			lv2.Text=s1txt;
			lv2.Tag=s1obj;
			lv2.ImageKey=s1img;
			lv2.SubItems[1].Text=s1Len;
			lv2.ToolTipText=s1Tip;
			// The selection moves to lv2 before it leaves lv1, so it never runs empty, which
			// would close the editor.
			lv2.Selected=s1Sel;
			lv1.Selected=s2Sel;

			this.SetProjectChanged(true);

		}

		private void moveUpToolStripMenuItem1_Click(object sender, EventArgs e)
		{

			ReorderSelectedSprites(ShiftDirection.Up);		
		}

		private void moveDownToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.ReorderSelectedSprites(ShiftDirection.Down);
		}


		/// <summary>
		/// Names longer than 40 characters keep their first and last 20 with ... between them, so a
		/// 50-character path becomes 43 characters.
		/// </summary>
		private string ShortenFilename(string filename)
		{
			// cut off the filename in the menu to not exceed max width
			int maxWidth=40;
			if (filename.Length>maxWidth)
			{
				// left part + ... + right part
				return filename.Substring(0,maxWidth/2)+"..."+filename.Substring(filename.Length-maxWidth/2,maxWidth/2);
			}
			return filename;
		}

		/// <summary>
		/// Displays the recent files in the menus
		/// </summary>
		private void RefreshMRUMenu()
		{
			// Shows at most four recent files. Each visible item's Tag holds the full path and its
			// text the shortened one; the separator after them shows only if any file is listed.
			ToolStripMenuItem[] mruMenuItems=new ToolStripMenuItem[4] 
				{recentFile1ToolStripMenuItem,recentFile2ToolStripMenuItem,
					recentFile3ToolStripMenuItem,recentFile4ToolStripMenuItem};

			bool foundAny=false;

			// MRU string is made of 1 to N filename strings, with separator <>
			string[] filesList=(ProjectFileSerializer.GetRegistrySetting("MRU_LIST")+"><><><><><><><><").Replace("><", "\x1").Replace(">", "").Replace("<", "").Split("\x1".ToCharArray());
			for(int i=0;i<mruMenuItems.Length;i++)
			{
				if (filesList[i].Trim().Length!=0)
				{					
					mruMenuItems[i].Visible=true;
					mruMenuItems[i].Tag=filesList[i];
					mruMenuItems[i].Text=ShortenFilename(filesList[i]);
					foundAny=true;
				}
				else
				{
					mruMenuItems[i].Visible=false;
					mruMenuItems[i].Tag=null;   
					mruMenuItems[i].Text="";
				}
			}

			toolStripMenuItem7.Visible=foundAny;

		}

		/// <summary>
		/// Removes the first case-insensitive match of the bracketed name and keeps the case of the
		/// rest. The brackets prevent one path from matching inside a longer one.
		/// </summary>
		private string RemoveFromMRUString(string mru, string filename)
		{
			int position=mru.ToLower().IndexOf(filename.ToLower());
			if (position==-1) return mru;
			
			return mru.Substring(0, position)+mru.Substring(position+filename.Length);
		}

		/// <summary>
		/// Register the filename as the most recently used project file
		/// </summary>
		private void RegisterMRU(string fileName, bool remove)
		{
			// Puts the file at the front of the list, or removes it when remove is set. With
			// <b><a> stored, registering a gives <a><b>.
			string mru=ProjectFileSerializer.GetRegistrySetting("MRU_LIST");

			// use <> to enclose a filename, because it can contain spaces and other delimiter characters
			// since inserting a new MRU filename in the string must involve removing it from the string first	
			// filenames are compared case-insensitively.
			fileName="<"+fileName+">";

			if (remove)
			{
				// remove the filename from MRU list
				mru=RemoveFromMRUString(mru, fileName);					
			}
			else
			{
				if (mru.ToLower().Contains(fileName.ToLower()))
				{
					// if already in the string, remove it and append it to the start
					mru=fileName+RemoveFromMRUString(mru, fileName);
				}
				else
				{
					// if not present in the string, just insert it in the front
					mru=fileName+mru;
				}
			}


			// cut the filename list to maximum length (since only 4 filenames are ever looked at)
			int maximumBufferSize=4000;
			// Limits the stored string to 4000 characters, then cuts back to the last > so the
			// final entry stays whole.
			if (mru.Length>maximumBufferSize) 
			{
				mru=mru.Substring(0, maximumBufferSize);
				// cut the last filename to avoid breaking the last one 
				mru=mru.Substring(0, mru.LastIndexOf(">")+1);
			}

			ProjectFileSerializer.SetRegistrySetting("MRU_LIST", mru);

			// refresh the menu on GUI
			RefreshMRUMenu();

		}

		/// <summary>
		/// Returns true when the project may be replaced: nothing is unsaved, the user chose No, or
		/// the user chose Yes and the save succeeded.
		/// </summary>
		private bool AskBeforeOpen()
		{
			// if there are unsaved changes, ask user whether they want to save the file
			if (isProjectChanged) 
			{
				DialogResult res=MessageBox.Show(this, "There are unsaved changes in the project. Do you want to save them before opening another project?", "Confirm Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if (res==DialogResult.Cancel) return false;
				if (res==DialogResult.Yes) 
				{				
					if (!this.SaveProject()) return false;
				}
			}

			return true;
		}

		/// <summary>
		/// An empty name comes from an item with no Tag and is ignored. If loading fails,
		/// LoadProjectFromFile has already left a blank project, so only the error is shown, and
		/// the file stays in the recent list.
		/// </summary>
		private void MRUClicked(string fileName)
		{			
			if (fileName=="") return;

			if (AskBeforeOpen())
			{
				try
				{
					LoadProjectFromFile(fileName);			
					projectFileName=fileName;
					openFileDialog1.FileName=fileName;
				}
				catch (Exception ex)
				{
					projectFileName=null;
					MessageBox.Show("Failed to open project file '"+fileName+"'."+System.Environment.NewLine+System.Environment.NewLine+ex.Message, 
						"File Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// The four recent-file handlers are identical; each reads the path from the Tag of the
		/// clicked item.
		/// </summary>
		private void recentFile1ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MRUClicked(((ToolStripMenuItem) sender).Tag==null?"":((ToolStripMenuItem) sender).Tag.ToString());
		}

		private void recentFile2ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MRUClicked(((ToolStripMenuItem) sender).Tag==null?"":((ToolStripMenuItem) sender).Tag.ToString());
		}

		private void recentFile3ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MRUClicked(((ToolStripMenuItem) sender).Tag==null?"":((ToolStripMenuItem) sender).Tag.ToString());
		}

		private void recentFile4ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MRUClicked(((ToolStripMenuItem) sender).Tag==null?"":((ToolStripMenuItem) sender).Tag.ToString());
		}

		private void btnNewFromScreenshot_Click(object sender, System.EventArgs e)
		{
			this.NewSpriteFromScreenshot();
		}

		/// <summary>
		/// Sets up the cutter with the current defaults and the project's sprites. On OK the
		/// captured sprite gets the default byte alignment and is added, selected and opened for
		/// editing.
		/// </summary>
		private void NewSpriteFromScreenshot()
		{
			screenshotEditor.SetCutterSettings(defaultSpriteWidthInBytes, defaultSpriteHeightInPixels, 
				defaultSpriteMulticolor, defaultBackgroundColor, defaultMulti1Color, defaultMulti2Color, 
				defaultCharacterColor, defaultSpritePalette);
			screenshotEditor.RegisterProjectSprites(this.lvImages);


			if (screenshotEditor.ShowDialog(this)==DialogResult.OK)
			{			
				if (screenshotEditor.capturedSprite==null)
				{
					MessageBox.Show(this, "Cannot get captured sprite data. Please try again.", "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{

					screenshotEditor.capturedSprite.byteAlignment=this.defaultSpriteByteAlignment;
					AddNewSpriteToProject(screenshotEditor.capturedSprite, AddSpriteAction.SelectAndOpen);
					
					ReindexImages();
				}
			}

		}

		/// <summary>
		/// Uses the target sprite's size and mode but the default colours and palette, then hands
		/// the capture to the open editor and refreshes the matching thumbnail.
		/// </summary>
		private void CaptureSpriteFromScreenshot(Sprite spriteToOverwrite)
		{
			screenshotEditor.SetCutterSettings(spriteToOverwrite.widthInBytes, spriteToOverwrite.heightInPixels, 
				spriteToOverwrite.multicolorMode, 
				defaultBackgroundColor, defaultMulti1Color, defaultMulti2Color, 
				defaultCharacterColor, defaultSpritePalette);
			screenshotEditor.RegisterProjectSprites(this.lvImages);

	
			if (screenshotEditor.ShowDialog(this)==DialogResult.OK)
			{			
				if (screenshotEditor.capturedSprite==null || spriteToOverwrite==null)
				{
					MessageBox.Show(this, "Cannot get captured sprite data. Please try again.", "Internal Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{														
					// overwrite the bitmap data for the open editor (likely, no other instance exists in the project)
					spriteEditor1.UpdateEditorSpriteData(screenshotEditor.capturedSprite);				
					RefreshCurrentListItemThumbnail();
				}
			}
		}

		private void spriteFromScreenshotToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			NewSpriteFromScreenshot();
		}

		private void spriteEditor1_ImportFromScreenshotRequestedForCurrentSprite(object sender, System.EventArgs e)
		{
			SpriteScreenshotRequestArgs ssr=(SpriteScreenshotRequestArgs) e;
			CaptureSpriteFromScreenshot(ssr.Sprite);
		}

		private void spriteFromScreenshotToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			NewSpriteFromScreenshot();
		}

		private void rearrangeColorPixelsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.RemapColorPixelsForSelectedSprites();
		}

		private void rearrangeColorPixelsToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.RemapColorPixelsForSelectedSprites();
		}

		/// <summary>
		/// With at least one sprite selected, at least one flag is true, so equal flags mean both
		/// modes are present and the bulk remap is refused. The dialog is built from the first
		/// selected sprite. After OK, each selected sprite's pixel table is refilled from the
		/// remapped data, its thumbnail rebuilt, and the editor repainted if it shows that sprite.
		/// </summary>
		public void RemapColorPixelsForSelectedSprites()
		{			
			if (this.lvImages.SelectedItems.Count==0) return;

			bool multicolor=false;
			bool nonMulticolor=false;


			foreach (ListViewItem lvi in this.lvImages.SelectedItems)
			{
				Sprite s=(Sprite) lvi.Tag;
				if (s.multicolorMode)
				{
					multicolor=true;
				}
				else
				{
					nonMulticolor=true;
				}
			}

			if (nonMulticolor==multicolor)
			{
				MessageBox.Show(this, "The selected sprites have mixed color modes. Please select only multicolor or hi-res sprites for a bulk operation.", "Mixed Color Mode", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}

			this.Cursor=Cursors.WaitCursor;

			// the first sprite in the selection determines the in/out color references for the dialog
			Color_Pixels_Remap cpr=new Color_Pixels_Remap((Sprite)lvImages.SelectedItems[0].Tag);			 
			
			if (cpr.ShowDialog(this)!=DialogResult.OK) 
			{				
				this.Cursor=Cursors.Default;
				return;
			}
			// apply the transformation for each sprite which has the mode 
			foreach (ListViewItem lvi in this.lvImages.SelectedItems)
			{
				Sprite s=(Sprite) lvi.Tag;

				cpr.SetSprite(s);
				cpr.DoRemapping();
				// Cleared before the remapped keys are copied in, so positions missing from the
				// new data end up unset.
				s.data.Clear();

				Hashtable newData=cpr.GetData();
				foreach (string newKey in newData.Keys)
				{
					s.data[newKey]=newData[newKey];
				}

				RefreshSpriteThumbnail(s);
				SetProjectChanged(true);
								
				// this refreshes the screen if the remapping is done for spite opened in the editor
				if (spriteEditor1.IsEditingThis(s)) spriteEditor1.Refresh();

			}

			this.Cursor=Cursors.Default;

		}

		/// <summary>
		/// The picker starts on the chosen colour slot of the first selected sprite. On OK, the
		/// four colours of that first sprite, with the picked one replaced and alpha forced to 255,
		/// are written to every selected sprite along with the picker's palette. The editor's
		/// colour picker is then set to the same values.
		/// </summary>
		private void ChangeColorForSelectedSprites(PixelColor pixelColor)
		{
			if (this.lvImages.SelectedItems.Count==0) return;
			
			Sprite s=(Sprite) lvImages.SelectedItems[0].Tag;
			Color c, bg, mc1, mc2, cc;
			bg=s.backgroundColor;
			mc1=s.multi1Color;
			mc2=s.multi2Color;
			cc=s.characterColor;

			Palette p=s.palette;

			if (pixelColor==PixelColor.Background)
			{
				c=bg;
			}
			else if (pixelColor==PixelColor.Multi1)
			{
				c=mc1;
			}
			else if (pixelColor==PixelColor.Multi2)
			{
				c=mc2;
			}
			else
			{
				c=cc;
			}


			
		
			// for each selected sprite the color object to edit must be passed to the color selector along with its palette
			PalettePicker picker=new PalettePicker(p, c.R, c.G, c.B);
			
			// Color.Empty means the dialog closed with OK but no colour selected, so nothing changes.
			if (picker.ShowDialog()==DialogResult.OK && picker.GetSelectedColor()!=Color.Empty)
			{
				p=picker.GetPalette();
				Color selectedColor=picker.GetSelectedColor();

				// update colors for the sprites
				if (pixelColor==PixelColor.Background)
				{
					bg=Color.FromArgb(255, selectedColor.R, selectedColor.G, selectedColor.B);
				}
				else if (pixelColor==PixelColor.Multi1)
				{
					mc1=Color.FromArgb(255, selectedColor.R, selectedColor.G, selectedColor.B);
				}
				else if (pixelColor==PixelColor.Multi2)
				{
					mc2=Color.FromArgb(255, selectedColor.R, selectedColor.G, selectedColor.B);
				}
				else
				{
					cc=Color.FromArgb(255, selectedColor.R, selectedColor.G, selectedColor.B);
				}

				foreach (ListViewItem lvi in lvImages.SelectedItems)
				{
					Sprite sprite=(Sprite) lvi.Tag;
					sprite.backgroundColor=bg;
					sprite.multi1Color=mc1;
					sprite.multi2Color=mc2;
					sprite.characterColor=cc;

					sprite.palette=p;
					
					this.RefreshListItemThumbnail(lvi);
				}
				SetProjectChanged(true);

				// update also the GUI in the multicolor color selection panel, if there is an editor opened
				spriteEditor1.GetColorPicker().SetColor(PixelColor.Background, bg);
				this.spriteEditor1.GetColorPicker().SetColor(PixelColor.Multi1, mc1);
				this.spriteEditor1.GetColorPicker().SetColor(PixelColor.Multi2, mc2);
				this.spriteEditor1.GetColorPicker().SetColor(PixelColor.Foreground, cc);
				this.spriteEditor1.GetColorPicker().palette=p;


				spriteEditor1.Refresh();
				
			}

		}

		private void changeBackgroundColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ChangeColorForSelectedSprites(PixelColor.Background);
		}

		private void changeMulti1ColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ChangeColorForSelectedSprites(PixelColor.Multi1);
		}

		private void changeMulti2ColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ChangeColorForSelectedSprites(PixelColor.Multi2);
		}

		private void changeCharacterColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ChangeColorForSelectedSprites(PixelColor.Foreground);
		}

		private void toolStripMenuItem8_Click(object sender, System.EventArgs e)
		{
			this.ChangeColorForSelectedSprites(PixelColor.Background);
		}

		private void toolStripMenuItem9_Click(object sender, System.EventArgs e)
		{
			this.ChangeColorForSelectedSprites(PixelColor.Multi1);
		}

		private void toolStripMenuItem10_Click(object sender, System.EventArgs e)
		{
			this.ChangeColorForSelectedSprites(PixelColor.Multi2);
		}

		private void toolStripMenuItem11_Click(object sender, System.EventArgs e)
		{
			this.ChangeColorForSelectedSprites(PixelColor.Foreground);	
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AboutBox ab=new AboutBox();
			ab.ShowDialog(this);
		}

		/// <summary>
		/// Paste shows only when ProjectFileSerializer finds data it recognises on the clipboard; a
		/// clipboard error counts as nothing to paste.
		/// </summary>
		private void cmImages_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool hasDataForPaste=false;
			try
			{
				hasDataForPaste=ProjectFileSerializer.CheckClipboardData();
			}
			catch{}

			this.pasteToolStripMenuItem.Visible=hasDataForPaste;
			this.pasteToolStripMenuItem1.Visible=hasDataForPaste;
		}

		private void copyToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.CopySelectedImages();
		}

		private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.CopySelectedImages();
		}

		/// <summary>
		/// Serializes the selected sprites, numbered from 0 in selection order, and puts them on
		/// the clipboard; any failure is shown in a message box.
		/// </summary>
		private void CopySelectedImages()
		{
			try
			{
				ProjectFileSerializer ser=new ProjectFileSerializer();
				ser.StartSerialize();

				// serialize bitmaps and their details
				int currentImageIndex=0;
				foreach (ListViewItem lvi in this.lvImages.SelectedItems)
				{
					Sprite s=(Sprite) lvi.Tag;
					ser.SerializeSprite(currentImageIndex, s);
					currentImageIndex++;
				}

				// sent the serialized data to the clipboard
				ser.PutSerializedDataToClipboard();
			}
			catch(Exception ex) 
			{
				MessageBox.Show("Cannot copy selected sprites to Clipboard."+System.Environment.NewLine+ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.PasteSelectedSprites();

		}

		private void pasteToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.PasteSelectedSprites();
		}

		/// <summary>
		/// Clears the selection and appends every clipboard sprite with Select, so the pasted
		/// sprites end up selected. It reindexes once and focuses the last one.
		/// </summary>
		private void PasteSelectedSprites()
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;

				// deselect all existing sprites
				foreach (ListViewItem lvi0 in this.lvImages.SelectedItems) 
				{
					lvi0.Selected=false;
				}

				// clone the selected images - deep-copy the data from the clipboard
				ProjectFileSerializer ser=new ProjectFileSerializer();
				Sprite[] clipboardData=ser.GetDataFromClipboard();
				if (clipboardData!=null)
				{
					ListViewItem newItem=null;

					foreach (Sprite s in clipboardData)
					{					
						newItem=this.AddNewSpriteToProject(s, AddSpriteAction.Select);
					}

					ReindexImages();
					
					if (newItem!=null)
					{
						newItem.EnsureVisible();
						newItem.Focused=true;					
					}
				}

				this.Cursor=Cursors.Default;
			}
			catch(Exception ex) 
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("Cannot paste selected sprites to Clipboard."+System.Environment.NewLine+ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// Edit > Paste follows the clipboard as the list's menu does.
			cmImages_Opening(sender, null);
		}

		/// <summary>
		/// Changing the base shifts the Char column of every item, so the list is reindexed.
		/// </summary>
		private void udCharIndexBase_ValueChanged(object sender, EventArgs e)
		{
			ReindexImages();
			this.SetProjectChanged(true);
		}

		/// <summary>
		/// DialogResult is preset to Cancel, so closing the dialog without OK keeps the old values.
		/// Accepted values are stored untrimmed and trimmed when the project is saved.
		/// </summary>
		private void btnAdvancedProjectSettings_Click(object sender, EventArgs e)
		{
			AdvancedSettings d=new AdvancedSettings();
			d.txtLineComment.Text=this.codeCommentSymbol.Trim();
			d.txtByteArrayType.Text=this.codeByteArray.Trim();
			d.txtConstantDeclaration.Text=this.codeConstantDeclaration.Trim();
			d.DialogResult=DialogResult.Cancel;
			
			d.ShowDialog(this);
			if (d.DialogResult==DialogResult.OK)
			{
				this.codeCommentSymbol=d.txtLineComment.Text;
				this.codeByteArray=d.txtByteArrayType.Text;
				this.codeConstantDeclaration=d.txtConstantDeclaration.Text;
				this.SetProjectChanged(true);
			}

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
			this.mnuZoom25 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZoom50 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZoom75 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZoom100 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZoom125 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZoom150 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuZoom200 = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpProjectImages = new System.Windows.Forms.TabPage();
			this.btnNewFromScreenshot = new System.Windows.Forms.Button();
			this.btnAddNewImage = new System.Windows.Forms.Button();
			this.lvImages = new System.Windows.Forms.ListView();
			this.spriteNameColumn = new System.Windows.Forms.ColumnHeader();
			this.spriteDetailsColumn = new System.Windows.Forms.ColumnHeader();
			this.spriteIndexColumn = new System.Windows.Forms.ColumnHeader();
			this.cmImages = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addNewSpriteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.blankSpriteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.spriteFromScreenshotToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cloneImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reorderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveUpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.moveDownToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.changeColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeBackgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeMulti1ColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeMulti2ColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeCharacterColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.largeIconsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.rearrangeColorPixelsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ilSprites = new System.Windows.Forms.ImageList(this.components);
			this.tpProjectMetadata = new System.Windows.Forms.TabPage();
			this.udCharIndexBase = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.lbTotalSize = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.btnBrowseExportPath = new System.Windows.Forms.Button();
			this.cbExportWithComments = new System.Windows.Forms.CheckBox();
			this.lbExportPath = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.lbCreatedOn = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cbAutoExport = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPlatform = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.txtProjectName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlNoEditorAvailable = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tmLabelEditRefrresh = new System.Windows.Forms.Timer(this.components);
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveProjectAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.exportAsASMSourceCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.exportWithCommentsAndMetadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.recentFile1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recentFile2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recentFile3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recentFile4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addNewSpriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blankSpriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spriteFromScreenshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.cloneSpriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reorderSpritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recolorSpriteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.clearImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fillWithBackgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fillWithMulti1ColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fillWithMulti2ColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fillWithCharacterColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flipImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.horizontallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.verticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.shiftImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.upToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.leftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.rotateAroundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clockwiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.counterClockwiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rearrangeColorPixelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteSpriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spriteListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.largeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.exportFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.btnAdvancedProjectSettings = new System.Windows.Forms.Button();
			this.spriteEditor1 = new sprite_editor.SpriteEditor();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tpProjectImages.SuspendLayout();
			this.cmImages.SuspendLayout();
			this.tpProjectMetadata.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udCharIndexBase)).BeginInit();
			this.pnlNoEditorAvailable.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel2,
				this.toolStripStatusLabel1,
				this.toolStripSplitButton1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 674);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 14, 0);
			this.statusStrip1.Size = new System.Drawing.Size(1384, 28);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.AutoSize = false;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(196, 23);
			this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.AutoSize = false;
			this.toolStripStatusLabel1.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
			this.toolStripStatusLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel1.Image")));
			this.toolStripStatusLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripStatusLabel1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(210, 23);
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripStatusLabel1.TextChanged += new System.EventHandler(this.toolStripStatusLabel1_TextChanged);
			// 
			// toolStripSplitButton1
			// 
			this.toolStripSplitButton1.AutoSize = false;
			this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuZoom25,
				this.mnuZoom50,
				this.mnuZoom75,
				this.mnuZoom100,
				this.mnuZoom125,
				this.mnuZoom150,
				this.mnuZoom200});
			this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
			this.toolStripSplitButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripSplitButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Size = new System.Drawing.Size(120, 26);
			this.toolStripSplitButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolStripSplitButton1.ToolTipText = "Image Editor Zoom";
			this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
			this.toolStripSplitButton1.DropDownOpening += new System.EventHandler(this.toolStripSplitButton1_DropDownOpening);
			// 
			// mnuZoom25
			// 
			this.mnuZoom25.Name = "mnuZoom25";
			this.mnuZoom25.Size = new System.Drawing.Size(141, 30);
			this.mnuZoom25.Text = "25%";
			this.mnuZoom25.Click += new System.EventHandler(this.mnuZoom25_Click);
			// 
			// mnuZoom50
			// 
			this.mnuZoom50.Name = "mnuZoom50";
			this.mnuZoom50.Size = new System.Drawing.Size(141, 30);
			this.mnuZoom50.Text = "50%";
			this.mnuZoom50.Click += new System.EventHandler(this.mnuZoom50_Click);
			// 
			// mnuZoom75
			// 
			this.mnuZoom75.Name = "mnuZoom75";
			this.mnuZoom75.Size = new System.Drawing.Size(141, 30);
			this.mnuZoom75.Text = "75%";
			this.mnuZoom75.Click += new System.EventHandler(this.mnuZoom75_Click);
			// 
			// mnuZoom100
			// 
			this.mnuZoom100.Name = "mnuZoom100";
			this.mnuZoom100.Size = new System.Drawing.Size(141, 30);
			this.mnuZoom100.Text = "100%";
			this.mnuZoom100.Click += new System.EventHandler(this.mnuZoom100_Click);
			// 
			// mnuZoom125
			// 
			this.mnuZoom125.Name = "mnuZoom125";
			this.mnuZoom125.Size = new System.Drawing.Size(141, 30);
			this.mnuZoom125.Text = "125%";
			this.mnuZoom125.Click += new System.EventHandler(this.mnuZoom125_Click);
			// 
			// mnuZoom150
			// 
			this.mnuZoom150.Name = "mnuZoom150";
			this.mnuZoom150.Size = new System.Drawing.Size(141, 30);
			this.mnuZoom150.Text = "150%";
			this.mnuZoom150.Click += new System.EventHandler(this.mnuZoom150_Click);
			// 
			// mnuZoom200
			// 
			this.mnuZoom200.Name = "mnuZoom200";
			this.mnuZoom200.Size = new System.Drawing.Size(141, 30);
			this.mnuZoom200.Text = "200%";
			this.mnuZoom200.Click += new System.EventHandler(this.mnuZoom200_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 35);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
			this.splitContainer1.Panel1MinSize = 100;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.pnlNoEditorAvailable);
			this.splitContainer1.Panel2.Controls.Add(this.spriteEditor1);
			this.splitContainer1.Panel2MinSize = 100;
			this.splitContainer1.Size = new System.Drawing.Size(1384, 639);
			this.splitContainer1.SplitterDistance = 497;
			this.splitContainer1.TabIndex = 1;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpProjectImages);
			this.tabControl1.Controls.Add(this.tpProjectMetadata);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(497, 639);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tpProjectImages
			// 
			this.tpProjectImages.BackColor = System.Drawing.SystemColors.Control;
			this.tpProjectImages.Controls.Add(this.btnNewFromScreenshot);
			this.tpProjectImages.Controls.Add(this.btnAddNewImage);
			this.tpProjectImages.Controls.Add(this.lvImages);
			this.tpProjectImages.Location = new System.Drawing.Point(4, 29);
			this.tpProjectImages.Name = "tpProjectImages";
			this.tpProjectImages.Padding = new System.Windows.Forms.Padding(3);
			this.tpProjectImages.Size = new System.Drawing.Size(489, 606);
			this.tpProjectImages.TabIndex = 0;
			this.tpProjectImages.Text = "Project Sprites";
			this.tpProjectImages.Resize += new System.EventHandler(this.tpProjectImages_Resize);
			// 
			// btnNewFromScreenshot
			// 
			this.btnNewFromScreenshot.Location = new System.Drawing.Point(166, 485);
			this.btnNewFromScreenshot.Name = "btnNewFromScreenshot";
			this.btnNewFromScreenshot.Size = new System.Drawing.Size(274, 42);
			this.btnNewFromScreenshot.TabIndex = 2;
			this.btnNewFromScreenshot.Text = "Capture new from Screenshot";
			this.btnNewFromScreenshot.UseVisualStyleBackColor = true;
			this.btnNewFromScreenshot.Click += new System.EventHandler(this.btnNewFromScreenshot_Click);
			// 
			// btnAddNewImage
			// 
			this.btnAddNewImage.Location = new System.Drawing.Point(6, 485);
			this.btnAddNewImage.Name = "btnAddNewImage";
			this.btnAddNewImage.Size = new System.Drawing.Size(154, 42);
			this.btnAddNewImage.TabIndex = 1;
			this.btnAddNewImage.Text = "Add New Sprite";
			this.btnAddNewImage.UseVisualStyleBackColor = true;
			this.btnAddNewImage.Click += new System.EventHandler(this.btnAddNewImage_Click);
			// 
			// lvImages
			// 
			this.lvImages.AutoArrange = false;
			this.lvImages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.spriteNameColumn,
				this.spriteDetailsColumn,
				this.spriteIndexColumn});
			this.lvImages.ContextMenuStrip = this.cmImages;
			this.lvImages.Dock = System.Windows.Forms.DockStyle.Top;
			this.lvImages.FullRowSelect = true;
			this.lvImages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvImages.HideSelection = false;
			this.lvImages.LabelEdit = true;
			this.lvImages.LargeImageList = this.ilSprites;
			this.lvImages.Location = new System.Drawing.Point(3, 3);
			this.lvImages.Name = "lvImages";
			this.lvImages.ShowItemToolTips = true;
			this.lvImages.Size = new System.Drawing.Size(483, 476);
			this.lvImages.SmallImageList = this.ilSprites;
			this.lvImages.TabIndex = 0;
			this.lvImages.UseCompatibleStateImageBehavior = false;
			this.lvImages.View = System.Windows.Forms.View.Details;
			this.lvImages.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvImages_AfterLabelEdit);
			this.lvImages.SelectedIndexChanged += new System.EventHandler(this.lvImages_SelectedIndexChanged);
			this.lvImages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvImages_KeyDown);
			this.lvImages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvImages_MouseDoubleClick);
			this.lvImages.Resize += new System.EventHandler(this.lvImages_Resize);
			// 
			// spriteNameColumn
			// 
			this.spriteNameColumn.Text = "Name";
			this.spriteNameColumn.Width = 160;
			// 
			// spriteDetailsColumn
			// 
			this.spriteDetailsColumn.DisplayIndex = 2;
			this.spriteDetailsColumn.Text = "Details";
			this.spriteDetailsColumn.Width = 120;
			// 
			// spriteIndexColumn
			// 
			this.spriteIndexColumn.DisplayIndex = 1;
			this.spriteIndexColumn.Text = "Index";
			this.spriteIndexColumn.Width = 45;
			// 
			// cmImages
			// 
			this.cmImages.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.cmImages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.addNewSpriteToolStripMenuItem1,
				this.toolStripMenuItem5,
				this.copyToolStripMenuItem,
				this.pasteToolStripMenuItem,
				this.cloneImageToolStripMenuItem,
				this.reorderToolStripMenuItem,
				this.changeColorToolStripMenuItem,
				this.viewToolStripMenuItem1,
				this.rearrangeColorPixelsToolStripMenuItem1,
				this.deleteToolStripMenuItem});
			this.cmImages.Name = "cmImages";
			this.cmImages.Size = new System.Drawing.Size(272, 280);
			this.cmImages.Opening += new System.ComponentModel.CancelEventHandler(this.cmImages_Opening);
			// 
			// addNewSpriteToolStripMenuItem1
			// 
			this.addNewSpriteToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.blankSpriteToolStripMenuItem1,
				this.spriteFromScreenshotToolStripMenuItem1});
			this.addNewSpriteToolStripMenuItem1.Name = "addNewSpriteToolStripMenuItem1";
			this.addNewSpriteToolStripMenuItem1.Size = new System.Drawing.Size(271, 30);
			this.addNewSpriteToolStripMenuItem1.Text = "Add New Sprite";
			// 
			// blankSpriteToolStripMenuItem1
			// 
			this.blankSpriteToolStripMenuItem1.Name = "blankSpriteToolStripMenuItem1";
			this.blankSpriteToolStripMenuItem1.Size = new System.Drawing.Size(388, 30);
			this.blankSpriteToolStripMenuItem1.Text = "Blank Sprite";
			this.blankSpriteToolStripMenuItem1.Click += new System.EventHandler(this.blankSpriteToolStripMenuItem1_Click);
			// 
			// spriteFromScreenshotToolStripMenuItem1
			// 
			this.spriteFromScreenshotToolStripMenuItem1.Name = "spriteFromScreenshotToolStripMenuItem1";
			this.spriteFromScreenshotToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.spriteFromScreenshotToolStripMenuItem1.Size = new System.Drawing.Size(388, 30);
			this.spriteFromScreenshotToolStripMenuItem1.Text = "Capture Sprite from Screenshot...";
			this.spriteFromScreenshotToolStripMenuItem1.Click += new System.EventHandler(this.spriteFromScreenshotToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(268, 6);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(271, 30);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(271, 30);
			this.pasteToolStripMenuItem.Text = "Paste";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// cloneImageToolStripMenuItem
			// 
			this.cloneImageToolStripMenuItem.Name = "cloneImageToolStripMenuItem";
			this.cloneImageToolStripMenuItem.Size = new System.Drawing.Size(271, 30);
			this.cloneImageToolStripMenuItem.Text = "Clone Sprite";
			this.cloneImageToolStripMenuItem.Visible = false;
			this.cloneImageToolStripMenuItem.Click += new System.EventHandler(this.cloneImageToolStripMenuItem_Click);
			// 
			// reorderToolStripMenuItem
			// 
			this.reorderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.moveUpToolStripMenuItem1,
				this.moveDownToolStripMenuItem1});
			this.reorderToolStripMenuItem.Name = "reorderToolStripMenuItem";
			this.reorderToolStripMenuItem.Size = new System.Drawing.Size(271, 30);
			this.reorderToolStripMenuItem.Text = "Reorder";
			// 
			// moveUpToolStripMenuItem1
			// 
			this.moveUpToolStripMenuItem1.Name = "moveUpToolStripMenuItem1";
			this.moveUpToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.moveUpToolStripMenuItem1.Size = new System.Drawing.Size(234, 30);
			this.moveUpToolStripMenuItem1.Text = "Move Up";
			this.moveUpToolStripMenuItem1.Click += new System.EventHandler(this.moveUpToolStripMenuItem1_Click);
			// 
			// moveDownToolStripMenuItem1
			// 
			this.moveDownToolStripMenuItem1.Name = "moveDownToolStripMenuItem1";
			this.moveDownToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.moveDownToolStripMenuItem1.Size = new System.Drawing.Size(234, 30);
			this.moveDownToolStripMenuItem1.Text = "Move Down";
			this.moveDownToolStripMenuItem1.Click += new System.EventHandler(this.moveDownToolStripMenuItem1_Click);
			// 
			// changeColorToolStripMenuItem
			// 
			this.changeColorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.changeBackgroundColorToolStripMenuItem,
				this.changeMulti1ColorToolStripMenuItem,
				this.changeMulti2ColorToolStripMenuItem,
				this.changeCharacterColorToolStripMenuItem});
			this.changeColorToolStripMenuItem.Name = "changeColorToolStripMenuItem";
			this.changeColorToolStripMenuItem.Size = new System.Drawing.Size(271, 30);
			this.changeColorToolStripMenuItem.Text = "Recolor Sprite";
			// 
			// changeBackgroundColorToolStripMenuItem
			// 
			this.changeBackgroundColorToolStripMenuItem.Name = "changeBackgroundColorToolStripMenuItem";
			this.changeBackgroundColorToolStripMenuItem.Size = new System.Drawing.Size(316, 30);
			this.changeBackgroundColorToolStripMenuItem.Text = "Change Background Color...";
			this.changeBackgroundColorToolStripMenuItem.Click += new System.EventHandler(this.changeBackgroundColorToolStripMenuItem_Click);
			// 
			// changeMulti1ColorToolStripMenuItem
			// 
			this.changeMulti1ColorToolStripMenuItem.Name = "changeMulti1ColorToolStripMenuItem";
			this.changeMulti1ColorToolStripMenuItem.Size = new System.Drawing.Size(316, 30);
			this.changeMulti1ColorToolStripMenuItem.Text = "Change Multi1 Color...";
			this.changeMulti1ColorToolStripMenuItem.Click += new System.EventHandler(this.changeMulti1ColorToolStripMenuItem_Click);
			// 
			// changeMulti2ColorToolStripMenuItem
			// 
			this.changeMulti2ColorToolStripMenuItem.Name = "changeMulti2ColorToolStripMenuItem";
			this.changeMulti2ColorToolStripMenuItem.Size = new System.Drawing.Size(316, 30);
			this.changeMulti2ColorToolStripMenuItem.Text = "Change Multi2 Color...";
			this.changeMulti2ColorToolStripMenuItem.Click += new System.EventHandler(this.changeMulti2ColorToolStripMenuItem_Click);
			// 
			// changeCharacterColorToolStripMenuItem
			// 
			this.changeCharacterColorToolStripMenuItem.Name = "changeCharacterColorToolStripMenuItem";
			this.changeCharacterColorToolStripMenuItem.Size = new System.Drawing.Size(316, 30);
			this.changeCharacterColorToolStripMenuItem.Text = "Change Character Color...";
			this.changeCharacterColorToolStripMenuItem.Click += new System.EventHandler(this.changeCharacterColorToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem1
			// 
			this.viewToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.detailsToolStripMenuItem,
				this.largeIconsToolStripMenuItem1});
			this.viewToolStripMenuItem1.Name = "viewToolStripMenuItem1";
			this.viewToolStripMenuItem1.Size = new System.Drawing.Size(271, 30);
			this.viewToolStripMenuItem1.Text = "List View";
			// 
			// detailsToolStripMenuItem
			// 
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(186, 30);
			this.detailsToolStripMenuItem.Text = "Details";
			this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
			// 
			// largeIconsToolStripMenuItem1
			// 
			this.largeIconsToolStripMenuItem1.Name = "largeIconsToolStripMenuItem1";
			this.largeIconsToolStripMenuItem1.Size = new System.Drawing.Size(186, 30);
			this.largeIconsToolStripMenuItem1.Text = "Large Icons";
			this.largeIconsToolStripMenuItem1.Click += new System.EventHandler(this.largeIconsToolStripMenuItem1_Click);
			// 
			// rearrangeColorPixelsToolStripMenuItem1
			// 
			this.rearrangeColorPixelsToolStripMenuItem1.Name = "rearrangeColorPixelsToolStripMenuItem1";
			this.rearrangeColorPixelsToolStripMenuItem1.Size = new System.Drawing.Size(271, 30);
			this.rearrangeColorPixelsToolStripMenuItem1.Text = "Rearrange Color Pixels...";
			this.rearrangeColorPixelsToolStripMenuItem1.Click += new System.EventHandler(this.rearrangeColorPixelsToolStripMenuItem1_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(271, 30);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Visible = false;
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// ilSprites
			// 
			this.ilSprites.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilSprites.ImageSize = new System.Drawing.Size(64, 64);
			this.ilSprites.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tpProjectMetadata
			// 
			this.tpProjectMetadata.AutoScroll = true;
			this.tpProjectMetadata.BackColor = System.Drawing.SystemColors.Control;
			this.tpProjectMetadata.Controls.Add(this.btnAdvancedProjectSettings);
			this.tpProjectMetadata.Controls.Add(this.udCharIndexBase);
			this.tpProjectMetadata.Controls.Add(this.label8);
			this.tpProjectMetadata.Controls.Add(this.lbTotalSize);
			this.tpProjectMetadata.Controls.Add(this.label9);
			this.tpProjectMetadata.Controls.Add(this.btnBrowseExportPath);
			this.tpProjectMetadata.Controls.Add(this.cbExportWithComments);
			this.tpProjectMetadata.Controls.Add(this.lbExportPath);
			this.tpProjectMetadata.Controls.Add(this.label7);
			this.tpProjectMetadata.Controls.Add(this.lbCreatedOn);
			this.tpProjectMetadata.Controls.Add(this.label6);
			this.tpProjectMetadata.Controls.Add(this.cbAutoExport);
			this.tpProjectMetadata.Controls.Add(this.label5);
			this.tpProjectMetadata.Controls.Add(this.txtPlatform);
			this.tpProjectMetadata.Controls.Add(this.label4);
			this.tpProjectMetadata.Controls.Add(this.txtComments);
			this.tpProjectMetadata.Controls.Add(this.txtProjectName);
			this.tpProjectMetadata.Controls.Add(this.label3);
			this.tpProjectMetadata.Location = new System.Drawing.Point(4, 29);
			this.tpProjectMetadata.Name = "tpProjectMetadata";
			this.tpProjectMetadata.Padding = new System.Windows.Forms.Padding(3);
			this.tpProjectMetadata.Size = new System.Drawing.Size(489, 606);
			this.tpProjectMetadata.TabIndex = 1;
			this.tpProjectMetadata.Text = "Project Metadata and Settings";
			this.tpProjectMetadata.Resize += new System.EventHandler(this.tpProjectMetadata_Resize);
			// 
			// udCharIndexBase
			// 
			this.udCharIndexBase.Location = new System.Drawing.Point(148, 480);
			this.udCharIndexBase.Maximum = new decimal(new int[] {
				255,
				0,
				0,
				0});
			this.udCharIndexBase.Name = "udCharIndexBase";
			this.udCharIndexBase.Size = new System.Drawing.Size(120, 26);
			this.udCharIndexBase.TabIndex = 16;
			this.udCharIndexBase.ValueChanged += new System.EventHandler(this.udCharIndexBase_ValueChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(26, 471);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(98, 54);
			this.label8.TabIndex = 15;
			this.label8.Text = "Char Index Offset";
			// 
			// lbTotalSize
			// 
			this.lbTotalSize.Location = new System.Drawing.Point(144, 325);
			this.lbTotalSize.Name = "lbTotalSize";
			this.lbTotalSize.Size = new System.Drawing.Size(318, 22);
			this.lbTotalSize.TabIndex = 9;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(21, 328);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(59, 20);
			this.label9.TabIndex = 8;
			this.label9.Text = "Length";
			// 
			// btnBrowseExportPath
			// 
			this.btnBrowseExportPath.Location = new System.Drawing.Point(404, 422);
			this.btnBrowseExportPath.Name = "btnBrowseExportPath";
			this.btnBrowseExportPath.Size = new System.Drawing.Size(58, 38);
			this.btnBrowseExportPath.TabIndex = 14;
			this.btnBrowseExportPath.Text = "...";
			this.btnBrowseExportPath.UseVisualStyleBackColor = true;
			this.btnBrowseExportPath.Click += new System.EventHandler(this.btnBrowseExportPath_Click);
			// 
			// cbExportWithComments
			// 
			this.cbExportWithComments.Location = new System.Drawing.Point(24, 395);
			this.cbExportWithComments.Name = "cbExportWithComments";
			this.cbExportWithComments.Size = new System.Drawing.Size(375, 25);
			this.cbExportWithComments.TabIndex = 11;
			this.cbExportWithComments.Text = "Include comments and metadata in source code";
			this.cbExportWithComments.UseVisualStyleBackColor = true;
			this.cbExportWithComments.CheckedChanged += new System.EventHandler(this.cbExportWithComments_CheckedChanged);
			// 
			// lbExportPath
			// 
			this.lbExportPath.Location = new System.Drawing.Point(148, 426);
			this.lbExportPath.Name = "lbExportPath";
			this.lbExportPath.ReadOnly = true;
			this.lbExportPath.Size = new System.Drawing.Size(248, 26);
			this.lbExportPath.TabIndex = 13;
			this.lbExportPath.TextChanged += new System.EventHandler(this.lbExportPath_TextChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(21, 428);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(73, 20);
			this.label7.TabIndex = 12;
			this.label7.Text = "Export to";
			// 
			// lbCreatedOn
			// 
			this.lbCreatedOn.Location = new System.Drawing.Point(144, 289);
			this.lbCreatedOn.Name = "lbCreatedOn";
			this.lbCreatedOn.Size = new System.Drawing.Size(318, 22);
			this.lbCreatedOn.TabIndex = 7;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(21, 291);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(91, 20);
			this.label6.TabIndex = 6;
			this.label6.Text = "Created On";
			// 
			// cbAutoExport
			// 
			this.cbAutoExport.Location = new System.Drawing.Point(24, 366);
			this.cbAutoExport.Name = "cbAutoExport";
			this.cbAutoExport.Size = new System.Drawing.Size(404, 25);
			this.cbAutoExport.TabIndex = 10;
			this.cbAutoExport.Text = "Automatically export source code on save";
			this.cbAutoExport.UseVisualStyleBackColor = true;
			this.cbAutoExport.CheckedChanged += new System.EventHandler(this.cbAutoExport_CheckedChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(20, 249);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 20);
			this.label5.TabIndex = 4;
			this.label5.Text = "Platform";
			// 
			// txtPlatform
			// 
			this.txtPlatform.Location = new System.Drawing.Point(148, 246);
			this.txtPlatform.MaxLength = 32;
			this.txtPlatform.Name = "txtPlatform";
			this.txtPlatform.Size = new System.Drawing.Size(313, 26);
			this.txtPlatform.TabIndex = 5;
			this.txtPlatform.TextChanged += new System.EventHandler(this.txtPlatform_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 75);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 20);
			this.label4.TabIndex = 2;
			this.label4.Text = "Comments";
			// 
			// txtComments
			// 
			this.txtComments.Location = new System.Drawing.Point(148, 72);
			this.txtComments.MaxLength = 1500;
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComments.Size = new System.Drawing.Size(313, 153);
			this.txtComments.TabIndex = 3;
			this.txtComments.TextChanged += new System.EventHandler(this.txtComments_TextChanged);
			// 
			// txtProjectName
			// 
			this.txtProjectName.Location = new System.Drawing.Point(148, 29);
			this.txtProjectName.MaxLength = 32;
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.Size = new System.Drawing.Size(314, 26);
			this.txtProjectName.TabIndex = 1;
			this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Project Name";
			// 
			// pnlNoEditorAvailable
			// 
			this.pnlNoEditorAvailable.Controls.Add(this.label2);
			this.pnlNoEditorAvailable.Controls.Add(this.label1);
			this.pnlNoEditorAvailable.Location = new System.Drawing.Point(38, 94);
			this.pnlNoEditorAvailable.Name = "pnlNoEditorAvailable";
			this.pnlNoEditorAvailable.Size = new System.Drawing.Size(278, 389);
			this.pnlNoEditorAvailable.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new System.Drawing.Point(15, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(250, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "No sprite is opened for editing";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 75);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(369, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Double-click on an image on the left-side image list.";
			// 
			// tmLabelEditRefrresh
			// 
			this.tmLabelEditRefrresh.Tick += new System.EventHandler(this.tmLabelEditRefrresh_Tick);
			// 
			// menuStrip1
			// 
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.editToolStripMenuItem,
				this.viewToolStripMenuItem,
				this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
			this.menuStrip1.Size = new System.Drawing.Size(1384, 35);
			this.menuStrip1.TabIndex = 2;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newProjectToolStripMenuItem,
				this.openProjectToolStripMenuItem,
				this.saveProjectToolStripMenuItem,
				this.saveProjectAsToolStripMenuItem,
				this.toolStripMenuItem2,
				this.exportAsASMSourceCodeToolStripMenuItem,
				this.toolStripMenuItem4,
				this.recentFile1ToolStripMenuItem,
				this.recentFile2ToolStripMenuItem,
				this.recentFile3ToolStripMenuItem,
				this.recentFile4ToolStripMenuItem,
				this.toolStripMenuItem7,
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(50, 29);
			this.fileToolStripMenuItem.Text = "&File";
			this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
			// 
			// newProjectToolStripMenuItem
			// 
			this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
			this.newProjectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.newProjectToolStripMenuItem.Text = "&New Project";
			this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
			// 
			// openProjectToolStripMenuItem
			// 
			this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
			this.openProjectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.openProjectToolStripMenuItem.Text = "&Open Project...";
			this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
			// 
			// saveProjectToolStripMenuItem
			// 
			this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
			this.saveProjectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveProjectToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.saveProjectToolStripMenuItem.Text = "&Save Project";
			this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
			// 
			// saveProjectAsToolStripMenuItem
			// 
			this.saveProjectAsToolStripMenuItem.Name = "saveProjectAsToolStripMenuItem";
			this.saveProjectAsToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.saveProjectAsToolStripMenuItem.Text = "Save Project &As...";
			this.saveProjectAsToolStripMenuItem.Click += new System.EventHandler(this.saveProjectAsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(273, 6);
			// 
			// exportAsASMSourceCodeToolStripMenuItem
			// 
			this.exportAsASMSourceCodeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.exportToFileToolStripMenuItem,
				this.exportToClipboardToolStripMenuItem,
				this.toolStripMenuItem6,
				this.exportWithCommentsAndMetadataToolStripMenuItem});
			this.exportAsASMSourceCodeToolStripMenuItem.Name = "exportAsASMSourceCodeToolStripMenuItem";
			this.exportAsASMSourceCodeToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.exportAsASMSourceCodeToolStripMenuItem.Text = "Export as Source Code";
			// 
			// exportToFileToolStripMenuItem
			// 
			this.exportToFileToolStripMenuItem.Name = "exportToFileToolStripMenuItem";
			this.exportToFileToolStripMenuItem.Size = new System.Drawing.Size(392, 30);
			this.exportToFileToolStripMenuItem.Text = "Export to File";
			this.exportToFileToolStripMenuItem.Click += new System.EventHandler(this.exportToFileToolStripMenuItem_Click);
			// 
			// exportToClipboardToolStripMenuItem
			// 
			this.exportToClipboardToolStripMenuItem.Name = "exportToClipboardToolStripMenuItem";
			this.exportToClipboardToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.exportToClipboardToolStripMenuItem.Size = new System.Drawing.Size(392, 30);
			this.exportToClipboardToolStripMenuItem.Text = "Export to Clipboard";
			this.exportToClipboardToolStripMenuItem.Click += new System.EventHandler(this.exportToClipboardToolStripMenuItem_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(389, 6);
			// 
			// exportWithCommentsAndMetadataToolStripMenuItem
			// 
			this.exportWithCommentsAndMetadataToolStripMenuItem.Checked = true;
			this.exportWithCommentsAndMetadataToolStripMenuItem.CheckOnClick = true;
			this.exportWithCommentsAndMetadataToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.exportWithCommentsAndMetadataToolStripMenuItem.Name = "exportWithCommentsAndMetadataToolStripMenuItem";
			this.exportWithCommentsAndMetadataToolStripMenuItem.Size = new System.Drawing.Size(392, 30);
			this.exportWithCommentsAndMetadataToolStripMenuItem.Text = "Export with Comments and Metadata";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(273, 6);
			// 
			// recentFile1ToolStripMenuItem
			// 
			this.recentFile1ToolStripMenuItem.Name = "recentFile1ToolStripMenuItem";
			this.recentFile1ToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.recentFile1ToolStripMenuItem.Text = "recentFile1";
			this.recentFile1ToolStripMenuItem.Click += new System.EventHandler(this.recentFile1ToolStripMenuItem_Click);
			// 
			// recentFile2ToolStripMenuItem
			// 
			this.recentFile2ToolStripMenuItem.Name = "recentFile2ToolStripMenuItem";
			this.recentFile2ToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.recentFile2ToolStripMenuItem.Text = "recentFile2";
			this.recentFile2ToolStripMenuItem.Click += new System.EventHandler(this.recentFile2ToolStripMenuItem_Click);
			// 
			// recentFile3ToolStripMenuItem
			// 
			this.recentFile3ToolStripMenuItem.Name = "recentFile3ToolStripMenuItem";
			this.recentFile3ToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.recentFile3ToolStripMenuItem.Text = "recentFile3";
			this.recentFile3ToolStripMenuItem.Click += new System.EventHandler(this.recentFile3ToolStripMenuItem_Click);
			// 
			// recentFile4ToolStripMenuItem
			// 
			this.recentFile4ToolStripMenuItem.Name = "recentFile4ToolStripMenuItem";
			this.recentFile4ToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.recentFile4ToolStripMenuItem.Text = "recentFile4";
			this.recentFile4ToolStripMenuItem.Click += new System.EventHandler(this.recentFile4ToolStripMenuItem_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(273, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(276, 30);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.addNewSpriteToolStripMenuItem,
				this.copyToolStripMenuItem1,
				this.pasteToolStripMenuItem1,
				this.cloneSpriteToolStripMenuItem,
				this.reorderSpritesToolStripMenuItem,
				this.recolorSpriteToolStripMenuItem1,
				this.mnuEditSeparator,
				this.clearImageToolStripMenuItem,
				this.flipImageToolStripMenuItem,
				this.shiftImageToolStripMenuItem,
				this.rotateImageToolStripMenuItem,
				this.toolStripMenuItemSeparator,
				this.rearrangeColorPixelsToolStripMenuItem,
				this.deleteSpriteToolStripMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(54, 29);
			this.editToolStripMenuItem.Text = "&Edit";
			this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem_DropDownOpening);
			// 
			// addNewSpriteToolStripMenuItem
			// 
			this.addNewSpriteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.blankSpriteToolStripMenuItem,
				this.spriteFromScreenshotToolStripMenuItem});
			this.addNewSpriteToolStripMenuItem.Name = "addNewSpriteToolStripMenuItem";
			this.addNewSpriteToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
			this.addNewSpriteToolStripMenuItem.Text = "Add New Sprite";
			// 
			// blankSpriteToolStripMenuItem
			// 
			this.blankSpriteToolStripMenuItem.Name = "blankSpriteToolStripMenuItem";
			this.blankSpriteToolStripMenuItem.Size = new System.Drawing.Size(388, 30);
			this.blankSpriteToolStripMenuItem.Text = "Blank Sprite";
			this.blankSpriteToolStripMenuItem.Click += new System.EventHandler(this.blankSpriteToolStripMenuItem_Click);
			// 
			// spriteFromScreenshotToolStripMenuItem
			// 
			this.spriteFromScreenshotToolStripMenuItem.Name = "spriteFromScreenshotToolStripMenuItem";
			this.spriteFromScreenshotToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.spriteFromScreenshotToolStripMenuItem.Size = new System.Drawing.Size(388, 30);
			this.spriteFromScreenshotToolStripMenuItem.Text = "Capture Sprite from Screenshot...";
			this.spriteFromScreenshotToolStripMenuItem.Click += new System.EventHandler(this.spriteFromScreenshotToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem1
			// 
			this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
			this.copyToolStripMenuItem1.Size = new System.Drawing.Size(283, 30);
			this.copyToolStripMenuItem1.Text = "Copy";
			this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
			// 
			// pasteToolStripMenuItem1
			// 
			this.pasteToolStripMenuItem1.Name = "pasteToolStripMenuItem1";
			this.pasteToolStripMenuItem1.Size = new System.Drawing.Size(283, 30);
			this.pasteToolStripMenuItem1.Text = "Paste";
			this.pasteToolStripMenuItem1.Click += new System.EventHandler(this.pasteToolStripMenuItem1_Click);
			// 
			// cloneSpriteToolStripMenuItem
			// 
			this.cloneSpriteToolStripMenuItem.Name = "cloneSpriteToolStripMenuItem";
			this.cloneSpriteToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
			this.cloneSpriteToolStripMenuItem.Text = "Clone Sprite";
			this.cloneSpriteToolStripMenuItem.Visible = false;
			this.cloneSpriteToolStripMenuItem.Click += new System.EventHandler(this.cloneSpriteToolStripMenuItem_Click);
			// 
			// reorderSpritesToolStripMenuItem
			// 
			this.reorderSpritesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.moveUpToolStripMenuItem,
				this.moveDownToolStripMenuItem});
			this.reorderSpritesToolStripMenuItem.Name = "reorderSpritesToolStripMenuItem";
			this.reorderSpritesToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
			this.reorderSpritesToolStripMenuItem.Text = "Reorder Sprite";
			this.reorderSpritesToolStripMenuItem.Visible = false;
			// 
			// moveUpToolStripMenuItem
			// 
			this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
			this.moveUpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(234, 30);
			this.moveUpToolStripMenuItem.Text = "Move Up";
			this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem1_Click);
			// 
			// moveDownToolStripMenuItem
			// 
			this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
			this.moveDownToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(234, 30);
			this.moveDownToolStripMenuItem.Text = "Move Down";
			this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem1_Click);
			// 
			// recolorSpriteToolStripMenuItem1
			// 
			this.recolorSpriteToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem8,
				this.toolStripMenuItem9,
				this.toolStripMenuItem10,
				this.toolStripMenuItem11});
			this.recolorSpriteToolStripMenuItem1.Name = "recolorSpriteToolStripMenuItem1";
			this.recolorSpriteToolStripMenuItem1.Size = new System.Drawing.Size(283, 30);
			this.recolorSpriteToolStripMenuItem1.Text = "Recolor Sprite";
			this.recolorSpriteToolStripMenuItem1.Visible = false;
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(316, 30);
			this.toolStripMenuItem8.Text = "Change Background Color...";
			this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(316, 30);
			this.toolStripMenuItem9.Text = "Change Multi1 Color...";
			this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(316, 30);
			this.toolStripMenuItem10.Text = "Change Multi2 Color...";
			this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(316, 30);
			this.toolStripMenuItem11.Text = "Change Character Color...";
			this.toolStripMenuItem11.Click += new System.EventHandler(this.toolStripMenuItem11_Click);
			// 
			// mnuEditSeparator
			// 
			this.mnuEditSeparator.Name = "mnuEditSeparator";
			this.mnuEditSeparator.Size = new System.Drawing.Size(280, 6);
			// 
			// clearImageToolStripMenuItem
			// 
			this.clearImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fillWithBackgroundColorToolStripMenuItem,
				this.fillWithMulti1ColorToolStripMenuItem,
				this.fillWithMulti2ColorToolStripMenuItem,
				this.fillWithCharacterColorToolStripMenuItem});
			this.clearImageToolStripMenuItem.Name = "clearImageToolStripMenuItem";
			this.clearImageToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
			this.clearImageToolStripMenuItem.Text = "Clear Image";
			// 
			// fillWithBackgroundColorToolStripMenuItem
			// 
			this.fillWithBackgroundColorToolStripMenuItem.Name = "fillWithBackgroundColorToolStripMenuItem";
			this.fillWithBackgroundColorToolStripMenuItem.Size = new System.Drawing.Size(303, 30);
			this.fillWithBackgroundColorToolStripMenuItem.Text = "Fill with Background Color";
			this.fillWithBackgroundColorToolStripMenuItem.Click += new System.EventHandler(this.fillWithBackgroundColorToolStripMenuItem_Click);
			// 
			// fillWithMulti1ColorToolStripMenuItem
			// 
			this.fillWithMulti1ColorToolStripMenuItem.Name = "fillWithMulti1ColorToolStripMenuItem";
			this.fillWithMulti1ColorToolStripMenuItem.Size = new System.Drawing.Size(303, 30);
			this.fillWithMulti1ColorToolStripMenuItem.Text = "Fill with Multi1 Color";
			this.fillWithMulti1ColorToolStripMenuItem.Click += new System.EventHandler(this.fillWithMulti1ColorToolStripMenuItem_Click);
			// 
			// fillWithMulti2ColorToolStripMenuItem
			// 
			this.fillWithMulti2ColorToolStripMenuItem.Name = "fillWithMulti2ColorToolStripMenuItem";
			this.fillWithMulti2ColorToolStripMenuItem.Size = new System.Drawing.Size(303, 30);
			this.fillWithMulti2ColorToolStripMenuItem.Text = "Fill with Multi2 Color";
			this.fillWithMulti2ColorToolStripMenuItem.Click += new System.EventHandler(this.fillWithMulti2ColorToolStripMenuItem_Click);
			// 
			// fillWithCharacterColorToolStripMenuItem
			// 
			this.fillWithCharacterColorToolStripMenuItem.Name = "fillWithCharacterColorToolStripMenuItem";
			this.fillWithCharacterColorToolStripMenuItem.Size = new System.Drawing.Size(303, 30);
			this.fillWithCharacterColorToolStripMenuItem.Text = "Fill with Character Color";
			this.fillWithCharacterColorToolStripMenuItem.Click += new System.EventHandler(this.fillWithCharacterColorToolStripMenuItem_Click);
			// 
			// flipImageToolStripMenuItem
			// 
			this.flipImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.horizontallyToolStripMenuItem,
				this.verticallyToolStripMenuItem});
			this.flipImageToolStripMenuItem.Name = "flipImageToolStripMenuItem";
			this.flipImageToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
			this.flipImageToolStripMenuItem.Text = "Flip Image";
			// 
			// horizontallyToolStripMenuItem
			// 
			this.horizontallyToolStripMenuItem.Name = "horizontallyToolStripMenuItem";
			this.horizontallyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Right)));
			this.horizontallyToolStripMenuItem.Size = new System.Drawing.Size(332, 30);
			this.horizontallyToolStripMenuItem.Text = "Horizontally";
			this.horizontallyToolStripMenuItem.Click += new System.EventHandler(this.horizontallyToolStripMenuItem_Click);
			// 
			// verticallyToolStripMenuItem
			// 
			this.verticallyToolStripMenuItem.Name = "verticallyToolStripMenuItem";
			this.verticallyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Down)));
			this.verticallyToolStripMenuItem.Size = new System.Drawing.Size(332, 30);
			this.verticallyToolStripMenuItem.Text = "Vertically";
			this.verticallyToolStripMenuItem.Click += new System.EventHandler(this.verticallyToolStripMenuItem_Click);
			// 
			// shiftImageToolStripMenuItem
			// 
			this.shiftImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.upToolStripMenuItem,
				this.downToolStripMenuItem,
				this.leftToolStripMenuItem,
				this.rightToolStripMenuItem,
				this.toolStripMenuItem3,
				this.rotateAroundToolStripMenuItem});
			this.shiftImageToolStripMenuItem.Name = "shiftImageToolStripMenuItem";
			this.shiftImageToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
			this.shiftImageToolStripMenuItem.Text = "Shift Image";
			// 
			// upToolStripMenuItem
			// 
			this.upToolStripMenuItem.Name = "upToolStripMenuItem";
			this.upToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.Up)));
			this.upToolStripMenuItem.Size = new System.Drawing.Size(275, 30);
			this.upToolStripMenuItem.Text = "Up";
			this.upToolStripMenuItem.Click += new System.EventHandler(this.upToolStripMenuItem_Click);
			// 
			// downToolStripMenuItem
			// 
			this.downToolStripMenuItem.Name = "downToolStripMenuItem";
			this.downToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.Down)));
			this.downToolStripMenuItem.Size = new System.Drawing.Size(275, 30);
			this.downToolStripMenuItem.Text = "Down";
			this.downToolStripMenuItem.Click += new System.EventHandler(this.downToolStripMenuItem_Click);
			// 
			// leftToolStripMenuItem
			// 
			this.leftToolStripMenuItem.Name = "leftToolStripMenuItem";
			this.leftToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.Left)));
			this.leftToolStripMenuItem.Size = new System.Drawing.Size(275, 30);
			this.leftToolStripMenuItem.Text = "Left";
			this.leftToolStripMenuItem.Click += new System.EventHandler(this.leftToolStripMenuItem_Click);
			// 
			// rightToolStripMenuItem
			// 
			this.rightToolStripMenuItem.Name = "rightToolStripMenuItem";
			this.rightToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) | System.Windows.Forms.Keys.Right)));
			this.rightToolStripMenuItem.Size = new System.Drawing.Size(275, 30);
			this.rightToolStripMenuItem.Text = "Right";
			this.rightToolStripMenuItem.Click += new System.EventHandler(this.rightToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(272, 6);
			// 
			// rotateAroundToolStripMenuItem
			// 
			this.rotateAroundToolStripMenuItem.Checked = true;
			this.rotateAroundToolStripMenuItem.CheckOnClick = true;
			this.rotateAroundToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.rotateAroundToolStripMenuItem.Name = "rotateAroundToolStripMenuItem";
			this.rotateAroundToolStripMenuItem.Size = new System.Drawing.Size(275, 30);
			this.rotateAroundToolStripMenuItem.Text = "Rolling around";
			this.rotateAroundToolStripMenuItem.ToolTipText = "Pixels, leaving the image will re-appear on the opposite side";
			this.rotateAroundToolStripMenuItem.Click += new System.EventHandler(this.rotateAroundToolStripMenuItem_Click);
			// 
			// rotateImageToolStripMenuItem
			// 
			this.rotateImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.clockwiseToolStripMenuItem,
				this.counterClockwiseToolStripMenuItem});
			this.rotateImageToolStripMenuItem.Name = "rotateImageToolStripMenuItem";
			this.rotateImageToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
			this.rotateImageToolStripMenuItem.Text = "Rotate Image";
			// 
			// clockwiseToolStripMenuItem
			// 
			this.clockwiseToolStripMenuItem.Name = "clockwiseToolStripMenuItem";
			this.clockwiseToolStripMenuItem.Size = new System.Drawing.Size(243, 30);
			this.clockwiseToolStripMenuItem.Text = "Clockwise";
			this.clockwiseToolStripMenuItem.Click += new System.EventHandler(this.clockwiseToolStripMenuItem_Click);
			// 
			// counterClockwiseToolStripMenuItem
			// 
			this.counterClockwiseToolStripMenuItem.Name = "counterClockwiseToolStripMenuItem";
			this.counterClockwiseToolStripMenuItem.Size = new System.Drawing.Size(243, 30);
			this.counterClockwiseToolStripMenuItem.Text = "Counter-Clockwise";
			this.counterClockwiseToolStripMenuItem.Click += new System.EventHandler(this.counterClockwiseToolStripMenuItem_Click);
			// 
			// toolStripMenuItemSeparator
			// 
			this.toolStripMenuItemSeparator.Name = "toolStripMenuItemSeparator";
			this.toolStripMenuItemSeparator.Size = new System.Drawing.Size(280, 6);
			// 
			// rearrangeColorPixelsToolStripMenuItem
			// 
			this.rearrangeColorPixelsToolStripMenuItem.Name = "rearrangeColorPixelsToolStripMenuItem";
			this.rearrangeColorPixelsToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
			this.rearrangeColorPixelsToolStripMenuItem.Text = "Rearrange Color Pixels...";
			this.rearrangeColorPixelsToolStripMenuItem.Click += new System.EventHandler(this.rearrangeColorPixelsToolStripMenuItem_Click);
			// 
			// deleteSpriteToolStripMenuItem
			// 
			this.deleteSpriteToolStripMenuItem.Name = "deleteSpriteToolStripMenuItem";
			this.deleteSpriteToolStripMenuItem.Size = new System.Drawing.Size(283, 30);
			this.deleteSpriteToolStripMenuItem.Text = "Delete Sprite";
			this.deleteSpriteToolStripMenuItem.Visible = false;
			this.deleteSpriteToolStripMenuItem.Click += new System.EventHandler(this.deleteSpriteToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.spriteListToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(61, 29);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// spriteListToolStripMenuItem
			// 
			this.spriteListToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.detailsViewToolStripMenuItem,
				this.largeIconsToolStripMenuItem});
			this.spriteListToolStripMenuItem.Name = "spriteListToolStripMenuItem";
			this.spriteListToolStripMenuItem.Size = new System.Drawing.Size(173, 30);
			this.spriteListToolStripMenuItem.Text = "Sprite List";
			// 
			// detailsViewToolStripMenuItem
			// 
			this.detailsViewToolStripMenuItem.Name = "detailsViewToolStripMenuItem";
			this.detailsViewToolStripMenuItem.Size = new System.Drawing.Size(186, 30);
			this.detailsViewToolStripMenuItem.Text = "Details";
			this.detailsViewToolStripMenuItem.Click += new System.EventHandler(this.detailsViewToolStripMenuItem_Click);
			// 
			// largeIconsToolStripMenuItem
			// 
			this.largeIconsToolStripMenuItem.Name = "largeIconsToolStripMenuItem";
			this.largeIconsToolStripMenuItem.Size = new System.Drawing.Size(186, 30);
			this.largeIconsToolStripMenuItem.Text = "Large Icons";
			this.largeIconsToolStripMenuItem.Click += new System.EventHandler(this.largeIconsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(61, 29);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(158, 30);
			this.aboutToolStripMenuItem.Text = "About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "spr";
			this.saveFileDialog1.Filter = "Retro Sprite Workshop Project|*.spr|All Files (*.*)|*.*";
			this.saveFileDialog1.RestoreDirectory = true;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "spr";
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.Filter = "Retro Sprite Workshop Project|*.spr|All Files (*.*)|*.*";
			this.openFileDialog1.RestoreDirectory = true;
			// 
			// exportFileDialog1
			// 
			this.exportFileDialog1.DefaultExt = "inc";
			this.exportFileDialog1.Filter = "Macro Assembler Include File|*.inc|Basic Language Data lines|*.bas|All Files (*.*)|*.*";
			this.exportFileDialog1.RestoreDirectory = true;
			this.exportFileDialog1.Title = "Export Project To Source Code";
			this.exportFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.exportFileDialog1_FileOk);
			// 
			// btnAdvancedProjectSettings
			// 
			this.btnAdvancedProjectSettings.Location = new System.Drawing.Point(285, 479);
			this.btnAdvancedProjectSettings.Name = "btnAdvancedProjectSettings";
			this.btnAdvancedProjectSettings.Size = new System.Drawing.Size(175, 46);
			this.btnAdvancedProjectSettings.TabIndex = 17;
			this.btnAdvancedProjectSettings.Text = "Advanced...";
			this.btnAdvancedProjectSettings.UseVisualStyleBackColor = true;
			this.btnAdvancedProjectSettings.Click += new System.EventHandler(this.btnAdvancedProjectSettings_Click);
			// 
			// spriteEditor1
			// 
			this.spriteEditor1.AutoScroll = true;
			this.spriteEditor1.BackColor = System.Drawing.SystemColors.Control;
			this.spriteEditor1.Location = new System.Drawing.Point(370, 52);
			this.spriteEditor1.Margin = new System.Windows.Forms.Padding(2);
			this.spriteEditor1.Name = "spriteEditor1";
			this.spriteEditor1.Size = new System.Drawing.Size(378, 442);
			this.spriteEditor1.TabIndex = 1;
			this.spriteEditor1.SpriteDataUpdated += new System.EventHandler(this.spriteEditor1_SpriteDataUpdated);
			this.spriteEditor1.SpriteImageUpdated += new System.EventHandler(this.spriteEditor1_SpriteImageUpdated);
			this.spriteEditor1.ZoomChanged += new System.EventHandler(this.spriteEditor1_ZoomChanged);
			this.spriteEditor1.ImageEditorHidden += new System.EventHandler(this.spriteEditor1_ImageEditorHidden);
			this.spriteEditor1.ImageEditorShown += new System.EventHandler(this.spriteEditor1_ImageEditorShown);
			this.spriteEditor1.ImageRotationAvailable += new System.EventHandler(this.spriteEditor1_ImageRotationAvailable);
			this.spriteEditor1.ImageRotationUnavailable += new System.EventHandler(this.spriteEditor1_ImageRotationUnavailable);
			this.spriteEditor1.MulticolorModeOn += new System.EventHandler(this.spriteEditor1_MulticolorModeOn);
			this.spriteEditor1.MulticolorModeOff += new System.EventHandler(this.spriteEditor1_MulticolorModeOff);
			this.spriteEditor1.ImageShiftModeChanged += new System.EventHandler(this.spriteEditor1_ImageShiftModeChanged);
			this.spriteEditor1.ProjectChanged += new System.EventHandler(this.spriteEditor1_ProjectChanged);
			this.spriteEditor1.ImportFromScreenshotRequestedForCurrentSprite += new System.EventHandler(this.spriteEditor1_ImportFromScreenshotRequestedForCurrentSprite);
			this.spriteEditor1.Load += new System.EventHandler(this.spriteEditor1_Load);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1384, 702);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "Retro Sprite Workshop";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Enter += new System.EventHandler(this.Form1_Enter);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tpProjectImages.ResumeLayout(false);
			this.cmImages.ResumeLayout(false);
			this.tpProjectMetadata.ResumeLayout(false);
			this.tpProjectMetadata.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udCharIndexBase)).EndInit();
			this.pnlNoEditorAvailable.ResumeLayout(false);
			this.pnlNoEditorAvailable.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
