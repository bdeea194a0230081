/*
 * Wraps a hosted ActiveX PDF reader in a Windows Forms UserControl that implements IPdf, passing
 * view, page, file, seal, watermark and signature calls on to the reader and turning several of
 * its integer results into bools. A cached signature count in _signCount is set to -1 by
 * InitializePdfComponent and CloseDoc. It is re-read from the reader by LoadFile, by
 * SignatureCount and by the timer ticks. The reader's add- and delete-signature events do not
 * reach subscribers directly: each one starts a 500 ms timer whose tick refreshes the count and
 * then raises OnAddSignature or OnDelSignature.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PDF.Interface;
using AxiWebPDF;
using System.Xml;

namespace PDF.Evtalin
{
   public class EvtalinPdfControl : UserControl, IPdf
   {
      /// <summary>
      /// Set only by InitializePdfComponent; IsInitSuccess reports it.
      /// </summary>
      private bool _isInitSuccess = false;
      /// <summary>
      /// Path from the last successful LoadFile, emptied by CloseDoc; SaveAs uses it as the default
      /// target and to detect saving in place.
      /// </summary>
      private string currFileName;
      /// <summary>
      /// Message of the last exception caught by InitializePdfComponent or HasValidKey; nothing
      /// clears it.
      /// </summary>
      private string _lastErrorMsg = "";
      /// <summary>
      /// Cached signature count, with -1 after initialization or a successful close.
      /// </summary>
      private int _signCount = 0;
      /// <summary>
      /// The two timers defer signature notifications; each tick stops its own timer first, so one
      /// start leads to at most one raise.
      /// </summary>
      private System.Windows.Forms.Timer _timerForFireAddSign;
      private System.Windows.Forms.Timer _timerForFireDelSign;
      private AxiWebPDF.AxPDFReader axPDFReader1;
      private System.ComponentModel.IContainer components = null;

      public EvtalinPdfControl()
      {
         InitializeComponent();
         _timerForFireAddSign = new Timer();
         // Interval is in milliseconds, so subscribers hear of a change half a second after the
         // reader's event instead of inside its callback.
         _timerForFireAddSign.Interval = 500;
         _timerForFireAddSign.Tick += _timerForAddSign_Tick;
         
         _timerForFireDelSign = new Timer();
         _timerForFireDelSign.Interval = 500;
         _timerForFireDelSign.Tick += _timerForFireDelSign_Tick;
      }

      /// <summary>
      /// Refreshes _signCount before raising, then passes the timer as sender and a
      /// ControlEventArgs wrapping this control.
      /// </summary>
      void _timerForFireDelSign_Tick(object sender, EventArgs e)
      {
         _timerForFireDelSign.Stop();
         _signCount = axPDFReader1.SignatureCount();
         if (_delSignHandler != null)
         {
            ControlEventArgs args = new ControlEventArgs(this);
            _delSignHandler(sender, args);
         }
      }

      /// <summary>
      /// Unlike the delete tick, this one passes null event args to subscribers.
      /// </summary>
      void _timerForAddSign_Tick(object sender, EventArgs e)
      {
         _timerForFireAddSign.Stop();
         _signCount = axPDFReader1.SignatureCount();
         if (_addSignHanler != null)
            _addSignHanler(sender, null);
      }

      public string PdfType()
      {
         return GetPdfType();
      }

      public static string GetPdfType()
      {
         return "PDF.Evtalin";
      }


      /// <summary>
      /// Does not touch the reader, which InitializeComponent already created in the constructor;
      /// it only resets the count and marks success.
      /// </summary>
      public void InitializePdfComponent()
      {
         try
         {
            _signCount = -1;
            
            this._isInitSuccess = true;
         }
         catch ( Exception e )
         {
            _isInitSuccess = false;
            _lastErrorMsg = e.Message;
         }
      }

      public bool IsInitSuccess
      {
         get { return _isInitSuccess; }
      }

      /// <summary>
      /// Docking applies to this UserControl; the inner reader stays docked to fill it.
      /// </summary>
      public override DockStyle Dock
      {
         get
         {
            return base.Dock;
         }
         set
         {
            base.Dock = value;
         }
      }

      public UserControl Control
      {
         get { return this; }
      }

      public int ShowView
      {
         get
         {
            return axPDFReader1.ShowSides;
         }
         set
         {
            axPDFReader1.ShowSides = value;
         }
      }
	  
	  private int _showscrollbarbutton;
      public int ShowScrollBarButton
      {
         get { return _showscrollbarbutton; }
         set { _showscrollbarbutton = value; }
      }

      /// <summary>
      /// The setter switches the toolbar and signature panel together, but the getter reads only
      /// ShowTools.
      /// </summary>
      public bool ShowToolBar
      {
         get
         {
            return axPDFReader1.ShowTools != 0;
         }
         set
         {
            axPDFReader1.ShowTools = ( value ? 1 : 0 );
            axPDFReader1.ShowSigns = value ? 1 : 0;
         }
      }

      public bool ShowDefMenu
      {
         get
         {
            return axPDFReader1.ShowMenus != 0;
         }
         set
         {
            axPDFReader1.ShowMenus = ( value ? 1 : 0 );
         }
      }

      /// <summary>
      /// A document counts as open while the reader reports one or more pages.
      /// </summary>
      public bool IsOpening
      {
         get
         {
            return axPDFReader1.PageCount > 0;
         }
      }

      public int CurrPage
      {
         get
         {
            return axPDFReader1.CurPage;
         }
         set
         {
            axPDFReader1.CurPage = value;
         }
      }

      public int PageCount
      {
         get
         {
            return axPDFReader1.PageCount;
         }
      }
      /// <summary>
      /// On a reader result of 0 it returns false and leaves currFileName and the count as they
      /// were; exceptions are thrown on to the caller.
      /// </summary>
      public bool LoadFile( string filename )
      {
         try
         {
            if ( axPDFReader1.WebOpenLocalFile( filename ) == 0 )
            {
               return false;
            }
            currFileName = filename;
            _signCount = axPDFReader1.SignatureCount();
            return true;
         }
         catch ( Exception e )
         {
            throw e;
         }
      }

      public string PathName
      {
         get
         {
            return axPDFReader1.WebGetFilePath();
         }
      }

      /// <summary>
      /// Needs a nonzero isOpen, then opens the reader's signing dialog with type 0 (AddSeal uses
      /// 1); a nonzero dialog result gives true.
      /// </summary>
      public bool AddQiFengSeal()
      {
         int openState = axPDFReader1.isOpen;
         if ( openState != 0 )
         {
            int sealType = 0;
            openState = axPDFReader1.ShowSignDlg( sealType );
            if ( openState != 0 )
            {
               return true;
            }
         }
         return false;
      }

      public bool AddSeal()
      {
         int openState = axPDFReader1.isOpen;
         if ( openState != 0 )
         {
            int sealType = 1;
            openState = axPDFReader1.ShowSignDlg( sealType );
            if ( openState != 0 )
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Here a reader result of 0 means success and maps to true.
      /// </summary>
      public bool AddSeal( string picFilePath, string pwd, string position )
      {
         return axPDFReader1.FastSignatureByImage( picFilePath, pwd, true ) == 0;
      }

      /// <summary>
      /// Returns the reader's integer result unchanged.
      /// </summary>
      public int AddSeal( int sealStartNo, string pwd, string pages, int mode, string pos,string area )
      {
         return axPDFReader1.CreateSignaturePages( sealStartNo, pwd, pages, mode,pos,area);
      }

      /// <summary>
      /// Signs pages startPageNo through endPageNo and returns the reader's integer result
      /// unchanged.
      /// </summary>
      public int AddSeal( int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area )
      {
         return axPDFReader1.SeriesSignature( startPageNo, endPageNo, index, pwd, mode, pos,area );
      }

      /// <summary>
      /// An empty name means the current file. Saving to that file with DocumentModified 0 writes
      /// nothing and returns false, e.g. SaveAs("") after LoadFile("a.pdf") with no edits; any
      /// other case writes and returns true.
      /// </summary>
      public bool SaveAs( string filename )
      {
         if ( string.IsNullOrEmpty( filename ) )
            filename = currFileName;
         if ( filename == currFileName && axPDFReader1.DocumentModified == 0 )
         {
            return false;
         }
         axPDFReader1.WebSaveLocalFile( filename );
         return true;
      }

      /// <summary>
      /// Clears the file name and resets the count only when WebClose returns nonzero.
      /// </summary>
      public bool CloseDoc( int closeType )
      {
         if ( axPDFReader1.WebClose() == 0 )
         {
            return false;
         }
         currFileName = "";
         _signCount = -1;
         return true;
      }

      private void EvtalinPdfControl_SizeChanged( object sender, EventArgs e )
      {
         // Keeps the reader the same size as this control on every resize.
         axPDFReader1.Size = this.Size;
      }

      public bool IsHaveSigned
      {
         get
         {
            return axPDFReader1.SignatureCount() != 0;
         }
      }

      /// <summary>
      /// Returns the live reader count, updating the cache when it differs, so a stale cache is
      /// never returned.
      /// </summary>
      public int SignatureCount()
      {
         if ( _signCount != axPDFReader1.SignatureCount() )
            _signCount = axPDFReader1.SignatureCount();
         return _signCount;
      }

      public string SignatureItem( int index )
      {
         return axPDFReader1.SignatureItem( index );
      }

      /// <summary>
      /// Reads the signature item as XML and returns the text of the first Subject element at any
      /// depth. Bad XML or a missing Subject node, where subNode is null, falls into the catch and
      /// gives "".
      /// </summary>
      public string SignatureItemSubject( int index )
      {
         try
         {
            string reader = axPDFReader1.SignatureItem( index );
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml( reader );
            XmlNode subNode = xmlDoc.SelectSingleNode( "//Subject" );
            return subNode.InnerText;

         }
         catch
         {
            return "";
         }
      }

      /// <summary>
      /// True only when the reader reports one or more keys; an exception is recorded in
      /// _lastErrorMsg and gives false.
      /// </summary>
      public bool HasValidKey()
      {
         try
         {
            int keyCount = axPDFReader1.GetKeyCount();
            return keyCount > 0;
         }
         catch ( Exception e )
         {
            _lastErrorMsg = e.Message;
         }
         return false;
      }

      public string GetLastErrorMsg()
      {
         return _lastErrorMsg;
      }

      /// <summary>
      /// Starts the add timer instead of raising at once.
      /// </summary>
      private void axPDFReader1_OnAddSignature( object sender, IPDFReaderEvents_OnAddSignatureEvent e )
      {
         _timerForFireAddSign.Start();
      }

      public bool AddWaterMark( string text, int nstrok, int fontSize, int rotate, bool back,
        int x, int y )
      {
         // Applies the watermark to pages 1 through the current PageCount.
         return axPDFReader1.WateMark( 1, axPDFReader1.PageCount, text, nstrok, fontSize, rotate, back,
             x, y );
      }

      public string GetLastSignatureCoordinate()
      {
         return axPDFReader1.AnnotCoordinate;
      }

      /// <summary>
      /// Showing the time sets five date parameters; hiding it sets only DateCheck and leaves the
      /// others as they were.
      /// </summary>
      public void SetSignatureWithTimeVisible( bool visible )
      {
         if ( visible )
         {
            axPDFReader1.SetSignatureParam( "DateCheck", "TRUE", "" );
            axPDFReader1.SetSignatureParam( "DateFontSize", "0", "" );
            axPDFReader1.SetSignatureParam( "DateAlign", "1", "" );
            axPDFReader1.SetSignatureParam( "DataFmt", "4", "" );
            axPDFReader1.SetSignatureParam( "DateFontColor", "255", "" );

         }
         else
         {
            axPDFReader1.SetSignatureParam( "DateCheck", "FLASE", "" );
         }
      }

      /// <summary>
      /// The accessors below change the delegate without a lock. Each pass reads the current list,
      /// builds the combined or reduced list and installs it with CompareExchange only if the field
      /// still holds the value read. If another thread changed it in between, the loop retries with
      /// that newer value.
      /// </summary>
      private ControlEventHandler _addSignHanler;
      public event ControlEventHandler OnAddSignature
      {
         add
         {
            ControlEventHandler _addSignEventHandler;
            ControlEventHandler _addSignEventHandler_temp;
            _addSignEventHandler = _addSignHanler;
            do
            {
               _addSignEventHandler_temp = _addSignEventHandler;
               ControlEventHandler _addSignEventHandler_temp2 = (ControlEventHandler)Delegate.Combine( _addSignEventHandler_temp, value );
               _addSignEventHandler = System.Threading.Interlocked.CompareExchange( ref _addSignHanler, _addSignEventHandler_temp2, _addSignEventHandler_temp );
            } while ( _addSignEventHandler != _addSignEventHandler_temp );
         }
         remove
         {
            ControlEventHandler _addSignEventHandler;
            ControlEventHandler _addSignEventHandler_temp;

            _addSignEventHandler = _addSignHanler;
            do
            {

               _addSignEventHandler_temp = _addSignEventHandler;

               ControlEventHandler _addSignEventHandler_temp2 = (ControlEventHandler)Delegate.Remove( _addSignEventHandler_temp, value );
               _addSignEventHandler = System.Threading.Interlocked.CompareExchange( ref _addSignHanler, _addSignEventHandler_temp2, _addSignEventHandler_temp );

            } while ( _addSignEventHandler != _addSignEventHandler_temp );
         }
      }

      /// <summary>
      /// Same compare-and-swap pattern as OnAddSignature, for the delete-signature handler list.
      /// </summary>
      private ControlEventHandler _delSignHandler;
      public event ControlEventHandler OnDelSignature
      {
         add
         {
            ControlEventHandler _delSignEventHandler;
            ControlEventHandler _delSignEventHandler_temp;
            _delSignEventHandler = _delSignHandler;
            do
            {
               _delSignEventHandler_temp = _delSignEventHandler;
               ControlEventHandler _delSignEventHandler_temp2 = (ControlEventHandler)Delegate.Combine( _delSignEventHandler_temp, value );
               _delSignEventHandler = System.Threading.Interlocked.CompareExchange( ref _delSignHandler, _delSignEventHandler_temp2, _delSignEventHandler_temp );
            } while ( _delSignEventHandler != _delSignEventHandler_temp );
         }
         remove
         {
            ControlEventHandler _delSignEventHandler;
            ControlEventHandler _delSignEventHandler_temp;

            _delSignEventHandler = _delSignHandler;
            do
            {

               _delSignEventHandler_temp = _delSignEventHandler;

               ControlEventHandler _delSignEventHandler_temp2 = (ControlEventHandler)Delegate.Remove( _delSignEventHandler_temp, value );
               _delSignEventHandler = System.Threading.Interlocked.CompareExchange( ref _delSignHandler, _delSignEventHandler_temp2, _delSignEventHandler_temp );

            } while ( _delSignEventHandler != _delSignEventHandler_temp );
         }
      }

      /// <summary>
      /// Starts the delete timer instead of raising at once.
      /// </summary>
      private void axPDFReader1_OnDelSignature( object sender, IPDFReaderEvents_OnDelSignatureEvent e )
      {
         _timerForFireDelSign.Start();
      }

      /// <summary>
      /// Disposes both timers and the reader, nulls the reader, then runs the base disposal, which
      /// reaches Dispose(bool).
      /// </summary>
      public void Dispose()
      {
         _timerForFireAddSign.Dispose();
         _timerForFireDelSign.Dispose();
         if ( axPDFReader1 != null )
         {
            axPDFReader1.Dispose();
            axPDFReader1 = null;
         }
         base.Dispose();
      }

      /// <summary>
      /// Releases designer components only when called with disposing true.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Creates the reader, restores its saved state from resources, docks it to fill, wires both
      /// signature events, and hooks SizeChanged.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvtalinPdfControl));
          this.axPDFReader1 = new AxiWebPDF.AxPDFReader();
          ((System.ComponentModel.ISupportInitialize)(this.axPDFReader1)).BeginInit();
          this.SuspendLayout();
          // 
          // axPDFReader1
          // 
          this.axPDFReader1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.axPDFReader1.Enabled = true;
          this.axPDFReader1.Location = new System.Drawing.Point(0, 0);
          this.axPDFReader1.Name = "axPDFReader1";
          this.axPDFReader1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPDFReader1.OcxState")));
          this.axPDFReader1.Size = new System.Drawing.Size(631, 312);
          this.axPDFReader1.TabIndex = 0;
          this.axPDFReader1.OnAddSignature += new AxiWebPDF.IPDFReaderEvents_OnAddSignatureEventHandler(this.axPDFReader1_OnAddSignature);
          this.axPDFReader1.OnDelSignature += new AxiWebPDF.IPDFReaderEvents_OnDelSignatureEventHandler(this.axPDFReader1_OnDelSignature);
          // 
          // EvtalinPdfControl
          // 
          this.BackColor = System.Drawing.SystemColors.ActiveCaption;
          this.Controls.Add(this.axPDFReader1);
          this.Name = "EvtalinPdfControl";
          this.Size = new System.Drawing.Size(631, 312);
          this.SizeChanged += new System.EventHandler(this.EvtalinPdfControl_SizeChanged);
          ((System.ComponentModel.ISupportInitialize)(this.axPDFReader1)).EndInit();
          this.ResumeLayout(false);

      }
   }
}
