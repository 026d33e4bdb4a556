/*
 * A dialog that gathers images from open viewer tabs, the thumbnail view, or files picked or
 * dropped on disk into one list, then combines them with AForge Merge filters and saves the
 * result. Each list row's Tag holds an ImageListViewItem, and that item's own Tag tells the
 * source: a frmImageViewer for a tab, the string "FileSystem" for a browsed file, or "Thumbnail
 * Image" for a thumbnail. The preview, the click handler and mergeImages all branch on that Tag to
 * reach the pixels. isFileListed keeps a file from being listed twice, and btnOK_Click writes the
 * file only when at least two rows and a target name exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

using com.calnodex.AdvRtMonitor.lib.imagelistview;
using com.calnodex.AdvRtMonitor.common;
using com.calnodex.AdvRtMonitor.imaging.imagelistview;

using AForge.Imaging.Filters;

namespace com.calnodex.AdvRtMonitor.views.dialogs
{
	public partial class frmImageMergeDialog : System.Windows.Forms.Form
	{
		#region Data Members
		/// <summary>
		/// Shared settings object; supplies the capture folder, naming scheme, counter and image
		/// type used for the default target name and dialog folders.
		/// </summary>
		private Configurations config = Configurations.GetInstance();
		/// <summary>
		/// Adaptor given to every tab item, which showImageInformation later uses to build the
		/// preview thumbnail and recover the source path.
		/// </summary>
		private ImageViewerItemAdaptor adaptor = new ImageViewerItemAdaptor();
		/// <summary>
		/// Chooses which branch showImageInformation takes to load the preview and read its
		/// details.
		/// </summary>
		private enum SourceTypeConstants{TAB, THUMBNAIL, BROWSE}
		#endregion Data Members

		#region Constructors
		public frmImageMergeDialog()
		{
			InitializeComponent();

			sfd.Filter = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png|NORRORIX-ARM Documents|*.arm";
			// The first save filter is preselected from the configured image format;
			// btnSaveFile_Click replaces both filter and index before showing the dialog.
			sfd.FilterIndex = config.GetImageFormatIndex();
			ofd.Filter = "All Supported Images(*.jpg,*.tif,*.bmp,*.png)|*.jpg;*.tif;*.bmp;*.png|NORRORIX-ARM Documents|*.arm";
		}
		#endregion Constructors

		private void frmImageMergeDialog_Load(object sender, EventArgs e)
		{
			// With no document collection, the tab list is hidden, which leaves the "no image"
			// label under it visible.
			if(Program.AppMain.Documents == null)
				ilvTab.Visible = false;
			else
			{
				foreach(WeifenLuo.WinFormsUI.Docking.IDockContent content in Program.AppMain.Documents)
				{
					// Only image viewers that currently hold an image are offered; each item's Tag
					// keeps the viewer so later steps read its live image rather than a file.
					if(content is frmImageViewer)
					{
						var viewer = (frmImageViewer)content;
						if(viewer.Image != null)
						{
							var item = new ImageListViewItem(new ImageViewerItem(viewer.GetImage() as Bitmap, viewer.Filename),System.IO.Path.GetFileName(viewer.Filename));
							item.Tag = viewer;
							ilvTab.Items.Add(item, viewer.GetImage(), adaptor);
						}
					}
				}

				// Hiding an empty list uncovers the "no image" label placed beneath it on the same
				// tab page.
				if(ilvTab.Items.Count == 0)
					ilvTab.Visible = false;
				else
					ilvTab.Visible = true;
			}
			
			if(Program.AppMain.viewThumbnail.ThumbnailCount == 0)
				ilvThumbnail.Visible = false;
			else
			{
				foreach(var item in Program.AppMain.viewThumbnail.ThumbnailItems)
				{
					// This tag marks the items as thumbnails so the click handler and mergeImages
					// fall through to the file-based branch.
					item.Tag = "Thumbnail Image";
					ilvThumbnail.Items.Add(item);
				}

				if(ilvThumbnail.Items.Count == 0)
					ilvThumbnail.Visible = false;
				else
					ilvThumbnail.Visible = true;
			}

			// Builds a target path with no extension: the capture folder joined with "Merge-" and
			// a suffix, e.g. counter 7 gives "...\Merge-00007"; the extension comes from the combo
			// box when merging. The post-increment advances the configured counter on every load
			// with Number naming.
			var filename="";
			switch(config.CaptureNamingType)
			{
				case CaptureNamingTypes.Number:
					filename = string.Format(Path.Combine("{0}", "Merge-{2}"), config.CaptureTargetFolder, config.CaptureFileName, (config.CaptureCounter++).ToString("00000"));
					break;
				case CaptureNamingTypes.Time:
					filename = string.Format(Path.Combine("{0}", "Merge-{2}"), config.CaptureTargetFolder, config.CaptureFileName, DateTime.Now.ToString("HHmmss_fff"));
					break;
				case CaptureNamingTypes.DateTime:
					filename = string.Format(Path.Combine("{0}", "Merge-{2}"), config.CaptureTargetFolder, config.CaptureFileName, DateTime.Now.ToString("yyyy-MM-dd HHmmss_fff"));
					break;
			}

			// The combo indices follow its item order .JPG, .TIF, .BMP, .PNG; btnOK_Click needs a
			// selected item to append the extension.
			switch(config.CaptureImageType)
			{
				case CaptureImageTypes.TIFF:
					cboTargetFileExt.SelectedIndex = 1;
					break;
				case CaptureImageTypes.BMP:
					cboTargetFileExt.SelectedIndex = 2;
					break;
				case CaptureImageTypes.PNG:
					cboTargetFileExt.SelectedIndex = 3;
					break;
				case CaptureImageTypes.JPG:
					cboTargetFileExt.SelectedIndex = 0;
					break;
			}

			txtTargetFile.Text = filename;
			// Puts the caret at the end of the suggested name.
			txtTargetFile.SelectionStart = txtTargetFile.Text.Length;
		}

		private void ilvTab_ItemClick(object sender, ItemClickEventArgs e)
		{
			showImageInformation(e.Item, SourceTypeConstants.TAB);
		}

		private void ilvThumbnail_ItemClick(object sender, ItemClickEventArgs e)
		{
			showImageInformation(e.Item, SourceTypeConstants.THUMBNAIL);
		}

		/// <summary>
		/// Frees the previous preview first, then fills the picture box and the text block. Tab
		/// items get a thumbnail from the adaptor and read format and size from the viewer's live
		/// image; browsed and thumbnail items load the file from disk, so their resolution comes
		/// from that loaded preview.
		/// </summary>
		private void showImageInformation(ImageListViewItem item, SourceTypeConstants sourceType)
		{
			var sb = new StringBuilder();
			if(picImage.Image != null)
				picImage.Image.Dispose();
			if(sourceType == SourceTypeConstants.TAB)
			{
				picImage.Image = item.Adaptor.GetThumbnail(item.VirtualItemKey,
															new System.Drawing.Size(picImage.Width,picImage.Height),
															UseEmbeddedThumbnails.Never, false, false);
				sb.AppendLine("Image Source: Opened Image");
				sb.AppendLine("Filename: " + System.IO.Path.GetFileName(item.Adaptor.GetSourceImage(item.VirtualItemKey)));
				sb.AppendLine("Location: " + System.IO.Path.GetDirectoryName(item.Adaptor.GetSourceImage(item.VirtualItemKey)));
				sb.AppendLine("Format: " + ((frmImageViewer)item.Tag).GetImage().PixelFormat);
			}
			else if(sourceType == SourceTypeConstants.BROWSE)
			{
				var viewerItem = (ImageViewerItem)item.VirtualItemKey;
				picImage.Image = Bitmap.FromFile(viewerItem.FileName);

				sb.AppendLine("Image Source: FileSystem");
				sb.AppendLine("Filename: " + System.IO.Path.GetFileName(viewerItem.FileName));
				sb.AppendLine("Location: " + System.IO.Path.GetDirectoryName(viewerItem.FileName));
				sb.AppendLine("Format: " + viewerItem.Bitmap.PixelFormat);
			}
			else
			{
				picImage.Image = Bitmap.FromFile(item.FileName);

				sb.AppendLine("Image Source: Thumbnail Image");
				sb.AppendLine("Filename: " + System.IO.Path.GetFileName(item.FileName));
				sb.AppendLine("Location: " + System.IO.Path.GetDirectoryName(item.FileName));
				sb.AppendLine("Format: " + picImage.Image.PixelFormat);
			}

			if(sourceType == SourceTypeConstants.TAB)
			{
				var bitmap = ((frmImageViewer)item.Tag).GetImage();
				sb.AppendLine("Resolution: " + bitmap.Width + "x" + bitmap.Height);
			}
			else
				sb.AppendLine("Resolution: " + picImage.Image.Width + "x" + picImage.Image.Height);

			lblImage.Text = sb.ToString();
		}

		private void lvSelectedImages_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			System.Console.WriteLine("Drop");
		}

		private void ilvTab_ItemDoubleClick(object sender, ItemClickEventArgs e)
		{
			var type = "Tab";
			var fullFilename = e.Item.Adaptor.GetSourceImage(e.Item.VirtualItemKey);

			if(isFileListed(fullFilename))
				return;

			// Columns are Source, Filename and Path; isFileListed rebuilds the full path from the
			// last two, and the Tag keeps the source item for preview and merging.
			var item = new ListViewItem(type);
			item.Tag = e.Item;
			item.SubItems.Add(new ListViewItem.ListViewSubItem(item, System.IO.Path.GetFileName(fullFilename)));
			item.SubItems.Add(new ListViewItem.ListViewSubItem(item, System.IO.Path.GetDirectoryName(fullFilename)));
			this.lvSelectedImages.Items.Add(item);
		}

		private void ilvThumbnail_ItemDoubleClick(object sender, ItemClickEventArgs e)
		{
			var type = "Thumbnail";
			var fullFilename = e.Item.Adaptor.GetSourceImage(e.Item.VirtualItemKey);

			if(isFileListed(fullFilename))
				return;

			var item = new ListViewItem(type);
			item.Tag = e.Item;
			item.SubItems.Add(new ListViewItem.ListViewSubItem(item, System.IO.Path.GetFileName(fullFilename)));
			item.SubItems.Add(new ListViewItem.ListViewSubItem(item, System.IO.Path.GetDirectoryName(fullFilename)));
			this.lvSelectedImages.Items.Add(item);
		}

		/// <summary>
		/// Routes the focused row to the matching preview branch using the source marker on its
		/// item's Tag.
		/// </summary>
		private void lvSelectedImages_Click(object sender, EventArgs e)
		{
			if(lvSelectedImages.FocusedItem!= null && lvSelectedImages.FocusedItem.Tag != null)
			{
				var item = (ImageListViewItem)lvSelectedImages.FocusedItem.Tag;

				if(item.VirtualItemKey is ImageViewerItem && item.Tag is frmImageViewer)
					showImageInformation((ImageListViewItem)lvSelectedImages.FocusedItem.Tag, SourceTypeConstants.TAB);
				else if (((string)item.Tag).Equals("FileSystem"))
					showImageInformation((ImageListViewItem)lvSelectedImages.FocusedItem.Tag, SourceTypeConstants.BROWSE);
				else
					showImageInformation((ImageListViewItem)lvSelectedImages.FocusedItem.Tag, SourceTypeConstants.THUMBNAIL);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string filename = string.Empty;

			// Merging needs at least two listed images.
			if(lvSelectedImages.Items.Count < 2)
			{
				MessageBox.Show("There were needs more than two images to merge images.");
				return;
			}

			if(string.IsNullOrEmpty(txtTargetFile.Text))
			{
				MessageBox.Show("Enter a target filename.");
				return;
			}

			// Joins the base name with the lowercased extension, e.g. "C:\cap\Merge-00007" and
			// ".PNG" give "C:\cap\Merge-00007.png", which mergeImages uses to pick the encoder.
			filename = string.Format("{0}{1}", txtTargetFile.Text, cboTargetFileExt.SelectedItem.ToString().ToLower());

			if(File.Exists(filename))
			{
				if(DialogResult.Yes == MessageBox.Show(string.Format("File [{0}] already exists. overwrite it?", System.IO.Path.GetFileName(filename)), "File Overwrite?", MessageBoxButtons.YesNo))
				{
					if(!mergeImages(filename))
						return;
				}
				else
					return;
			}
			else
			{
				if(!mergeImages(filename))
					return;
			}

			// Setting the result closes the modal dialog, and happens only after the merge and
			// save succeed.
			this.DialogResult = DialogResult.OK;
		}

		private void btnSaveFile_Click(object sender, EventArgs e)
		{
			sfd.Title = "Save Merged File...";
			sfd.InitialDirectory = config.CaptureTargetFolder;
			sfd.Filter = "JPG Image File|*.jpg|TIFF Image File|*.tif|BMP Image File|*.bmp|PNG Image File|*.png";
			sfd.FileName = "";
			// Preselects PNG; the filter order matches the combo items, so FilterIndex 4 maps to
			// combo index 3, ".PNG".
			sfd.FilterIndex = 4;

			if(sfd.ShowDialog() == DialogResult.OK)
			{
				// Only the folder and base name go in the text box; the chosen extension is
				// carried by the combo box instead.
				txtTargetFile.Text = string.Format(Path.Combine("{0}", "{1}"),System.IO.Path.GetDirectoryName(sfd.FileName),
																System.IO.Path.GetFileNameWithoutExtension(sfd.FileName));
				cboTargetFileExt.SelectedIndex = sfd.FilterIndex - 1;
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			ofd.Title = "Open Image...";
			ofd.FileName = "";
			ofd.InitialDirectory = config.CaptureTargetFolder;
			ofd.Filter = "All Supported Images(*.jpg,*.tif,*.bmp,*.png)|*.jpg;*.tif;*.bmp;*.png|NORRORIX-ARM Documents|*.arm";

			if(ofd.ShowDialog() == DialogResult.OK)
			{
				// Each picked file not yet listed is loaded and appended by openImage.
				foreach(var filename in ofd.FileNames)
				{
					if(isFileListed(filename))
						continue;

					openImage(filename);
				}
			}
		}

		/// <summary>
		/// Loads the file into a new 32bpp ARGB bitmap and appends a "FileSystem" row for it; on a
		/// path or decoding error it returns without adding anything, showing decoding errors on
		/// the main status bar.
		/// </summary>
		private void openImage(string filename)
		{
			Bitmap sourceBitmap = null;

			var extension = string.Empty;
			try
			{
				extension = System.IO.Path.GetExtension(filename).ToLower();
			}
			catch(Exception) {return;}

			if(extension.Equals("arm") || extension.Equals("tif"))
			{
				try
				{
					using(var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
					{
						// GDI+ needs the stream to stay open for an image read from it, so the
						// pixels are copied into an independent bitmap before the stream closes.
						var tempBitmap = (Bitmap)Bitmap.FromStream(fs);
						sourceBitmap = new Bitmap(tempBitmap.Width, tempBitmap.Height, PixelFormat.Format32bppArgb);

						using(var g = Graphics.FromImage(sourceBitmap))
						{
							g.DrawImage(tempBitmap, new Point(0,0));
						}
						tempBitmap.Dispose();
					}
				}
				catch(Exception ex)
				{
					Program.AppMain.DisplayStatusbar(ex.Message);
					return;
				}
			}
			else
			{
				try
				{
					using(var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
					{
						var tempBitmap = (Bitmap)Bitmap.FromStream(fs);
						sourceBitmap = new Bitmap(tempBitmap.Width, tempBitmap.Height, PixelFormat.Format32bppArgb);

						using(var g = Graphics.FromImage(sourceBitmap))
						{
							g.DrawImage(tempBitmap, new Point(0,0));
						}
						tempBitmap.Dispose();
					}
				}
				catch(Exception ex)
				{
					Program.AppMain.DisplayStatusbar(ex.Message);
					return;
				}
			}

			if(sourceBitmap != null)
			{
				var item = new ImageListViewItem(new ImageViewerItem(sourceBitmap, filename));
				item.Tag = "FileSystem";

				var type = "FileSystem";
				var listViewItem = new ListViewItem(type);
				
				listViewItem.Tag = item;
				listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem(listViewItem, System.IO.Path.GetFileName(filename)));
				listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem(listViewItem, System.IO.Path.GetDirectoryName(filename)));
				this.lvSelectedImages.Items.Add(listViewItem);
			}
		}
		
		/// <summary>
		/// Rebuilds every listed image as 32bpp ARGB, wraps each in a Merge filter, applies the
		/// sequence to a blank canvas and saves it in the format chosen by the file suffix. It
		/// returns false when the filters throw, the JPEG save fails or the suffix is not one of
		/// the four supported; on success the saved file is opened in the main window.
		/// </summary>
		private bool mergeImages(string filename)
		{
			var seqFilter = new FiltersSequence();
			Bitmap mergedImage = null;

			for(int index=0; index<lvSelectedImages.Items.Count ; index++)
			{
				Bitmap sourceBitmap = null;
				Bitmap currentBitmap = null;
				
				var item = (ImageListViewItem)lvSelectedImages.Items[index].Tag;
				if(item.VirtualItemKey is ImageViewerItem && item.Tag is frmImageViewer)
				    currentBitmap = ((frmImageViewer)item.Tag).GetImage() as Bitmap;
				else if (((string)item.Tag).Equals("FileSystem"))
					currentBitmap = Image.FromFile(((ImageViewerItem)item.VirtualItemKey).FileName) as Bitmap;
				else
					currentBitmap = Image.FromFile(item.FileName) as Bitmap;

				// Redrawing into a 32bpp ARGB copy gives every Merge overlay the same pixel
				// format.
				sourceBitmap = new Bitmap(currentBitmap.Width, currentBitmap.Height, PixelFormat.Format32bppArgb);

				using(var g = Graphics.FromImage(sourceBitmap))
				{
					g.DrawImage(currentBitmap, new Point(0,0));
				}
				// Only a loaded file is freed; an opened image belongs to its viewer.
				if(!(item.Tag is frmImageViewer))
					currentBitmap.Dispose();

				if(index == 1) 
					mergedImage= new Bitmap(sourceBitmap.Width, sourceBitmap.Height, PixelFormat.Format32bppArgb);

				// Each filter holds one image as its overlay; FiltersSequence applies them in list
				// order to the canvas.
				seqFilter.Add(new Merge(sourceBitmap));
			}

			try
			{
				mergedImage = seqFilter.Apply(mergedImage);
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message);
				return false;
			}

			// The suffix check is case-insensitive because the name is upper-cased before
			// comparing.
			if(filename.ToUpper().EndsWith("JPG") || filename.ToUpper().EndsWith("JPEG"))
			{
				if(!saveJpeg(filename, mergedImage))
					return false;
			}
			else if (filename.ToUpper().EndsWith("TIF") || filename.ToUpper().EndsWith("TIFF"))
				mergedImage.Save(filename, ImageFormat.Tiff);
			else if (filename.ToUpper().EndsWith("BMP"))
				mergedImage.Save(filename, ImageFormat.Bmp);
			else if (filename.ToUpper().EndsWith("PNG"))
				mergedImage.Save(filename, ImageFormat.Png);
			else
			{
				MessageBox.Show("This Program support only JPG, TIF, BMP, PNG");
				return false;
			}

			Program.AppMain.OpenDocument(filename);

			return true;
		}

		private void miExclude_Click(object sender, EventArgs e)
		{
			foreach(ListViewItem item in lvSelectedImages.SelectedItems)
				lvSelectedImages.Items.Remove(item);
		}

		private void cmSelectedImages_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the opening keeps the Exclude menu from appearing when no row is
			// selected.
			if(lvSelectedImages.SelectedItems.Count == 0)
				e.Cancel = true;
		}

		/// <summary>
		/// Saves as JPEG at quality 100 on the 0 to 100 scale; any exception is shown to the user
		/// and reported as false.
		/// </summary>
		private bool saveJpeg(string filename, System.Drawing.Image image)
		{
			try
			{
				var encoderParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);				
				var codecInfo = getEncoderInfo("image/jpeg");
				var encoderParams = new System.Drawing.Imaging.EncoderParameters(1);

				encoderParams.Param[0] = encoderParam;
				image.Save(filename, codecInfo, encoderParams);
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Linear search of the installed GDI+ encoders by MIME type; returns null when none
		/// matches.
		/// </summary>
		private System.Drawing.Imaging.ImageCodecInfo getEncoderInfo(string mimeType)
		{
			System.Drawing.Imaging.ImageCodecInfo[] encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
			for (int j = 0; j < encoders.Length; j++)
			{
				if (encoders[j].MimeType == mimeType)
					return encoders[j];
			}

			return null;
		}

		private void tpBrowse_DragDrop(object sender, DragEventArgs e)
		{
			// Only these four extensions are accepted from a drop, compared case-insensitively.
			string[] imageExtensions = {".jpg", ".tif", ".bmp", ".png"};

			var files = (string[])e.Data.GetData(DataFormats.FileDrop);
			// The main window shows a wait cursor while dropped files are decoded.
			Program.AppMain.Cursor = Cursors.WaitCursor;
			foreach(var filename in files)
			{
				if(isFileListed(filename))
					continue;

				if (filename.EndsWith(imageExtensions[0], StringComparison.CurrentCultureIgnoreCase)
					|| filename.EndsWith(imageExtensions[1], StringComparison.CurrentCultureIgnoreCase)
					|| filename.EndsWith(imageExtensions[2], StringComparison.CurrentCultureIgnoreCase)
					|| filename.EndsWith(imageExtensions[3], StringComparison.CurrentCultureIgnoreCase))
				{
					openImage(filename);
				}
			}
			Program.AppMain.Cursor = Cursors.Default;
		}

		private void tpBrowse_DragEnter(object sender, DragEventArgs e)
		{
			// Accepting a file drop with the Copy effect is what lets the DragDrop event fire on
			// this page.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private bool isFileListed(string filename)
		{
			bool result = false;

			foreach(ListViewItem item in lvSelectedImages.Items)
			{
				// Rebuilds each row's full path from its Path and Filename columns, e.g. "C:\img"
				// and "a.png" give "C:\img\a.png", and compares it to the candidate ignoring case.
				if(string.Format(Path.Combine("{0}", "{1}"), item.SubItems[2].Text, item.SubItems[1].Text).Equals(filename, StringComparison.CurrentCultureIgnoreCase))
				{
					result = true;
					break;
				}
			}
			return result;
		}
	}
}
