/*
 * Wraps a Scintilla code editor in a skinned thin-border panel. It exposes the editor's text,
 * modified, read-only and enabled state, and re-raises its key-down, pre-process-message and
 * modified-changed events. The parameterless constructor only runs the designer layout. The editor
 * exists only after doInitialize runs, either from a language constructor outside design mode or
 * from Initialize. Members that dereference _codeEditorControl without a null check need that call
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExtendedControlsLibrary.Skinning;
using ExtendedControlsLibrary.Skinning.CustomPanel;
using ScintillaNET;

namespace FenviTec.Runtime.Editor {

    public partial class ScintillaSyntaxColoringEditorControl : MyThinBorderPanel {

        /// <summary>
        /// Created in doInitialize rather than by the designer, so it is null until then.
        /// </summary>
        private MyScintilla _codeEditorControl;
	    /// <summary>
	    /// Kept so that OnCreateControl can reapply the padding chosen at initialization.
	    /// </summary>
	    private bool _border;

		public ScintillaSyntaxColoringEditorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the two-argument constructor with a border.
        /// </summary>
        public ScintillaSyntaxColoringEditorControl(string language) {
            InitializeComponent();
            if (!DesignMode) {
                doInitialize(true, language);
            }
        }

        public ScintillaSyntaxColoringEditorControl(bool border, string language)
        {
            InitializeComponent();
            if (!DesignMode)
            {
                doInitialize(border, language);
            }
        }

	    /// <summary>
	    /// Each call adds another inset panel and editor, so call it once, and only after the
	    /// parameterless constructor.
	    /// </summary>
	    public void Initialize(bool border, string language) {
	        doInitialize(border, language);
	    }

	    public Control EditorControl => _codeEditorControl;

	    /// <summary>
	    /// The layers are this panel, an inset panel and the editor. This panel's padding and back
	    /// color form the border, and the inset panel adds the left gap.
	    /// </summary>
	    private void doInitialize(bool border, string language) {
		    _border = border;
		    _codeEditorControl = new MyScintilla { Dock = DockStyle.Fill };
		    _codeEditorControl.HandlePreProcessMessage += _codeEditorControl_HandlePreProcessMessage;
	        _codeEditorControl.KeyDown += _codeEditorControl_KeyDown;
	        _codeEditorControl.ModifiedChanged += _codeEditorControl_ModifiedChanged;

            // The 7-pixel left padding keeps the text away from the edge, shown in the dialog
            // background color.
            var insetPanel = new MyPureBorderlessPanelControl
            {
                BackColor = SkinHelper.DialogBackgroundColor,
                Dock = DockStyle.Fill,
                Padding = new Padding(7,0,0,0)
            };
		    insetPanel.Controls.Add(_codeEditorControl);

		    // A 1-pixel padding lets this panel's border color show around the inset panel as a
		    // one-pixel frame.
		    if (border) {
			    BackColor = SkinHelper.ControlBorderColor;
			    Padding = new Padding(1);
		    } else {
			    BackColor = Color.White;
			    Padding = new Padding(0);
		    }

            Controls.Add(insetPanel);

			// Must follow the editor's creation, since coreInitialize configures
			// _codeEditorControl directly.
			coreInitialize(language);

			_codeEditorControl.NativeInterface.SetTabWidth(4);
	    }

	    /// <summary>
	    /// The sender is this control, whereas the key and pre-process-message events pass the
	    /// editor as sender.
	    /// </summary>
	    private void _codeEditorControl_ModifiedChanged(object sender, EventArgs e) {
	        ContentTextChanged?.Invoke(this, e);
	    }

	    public event KeyEventHandler EditorKeyDown;
	    private void _codeEditorControl_KeyDown(object sender, KeyEventArgs e) {
	        EditorKeyDown?.Invoke(sender, e);
	    }

	    private void _codeEditorControl_HandlePreProcessMessage(object sender, HandlePreProcessMessageEventArgs e) {
	        HandlePreProcessMessage?.Invoke(sender, e);
	    }

	    public event EventHandler<HandlePreProcessMessageEventArgs> HandlePreProcessMessage;
	    public event EventHandler ContentTextChanged;

	    [Browsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public bool IsReadOnly {
	        get { return _codeEditorControl.IsReadOnly; }
	        set { _codeEditorControl.IsReadOnly = value; }
	    }

	    private void coreInitialize(string language) {
			_codeEditorControl.BorderStyle = BorderStyle.None;

            _codeEditorControl.LineWrapping.Mode = LineWrappingMode.Word;
			// language must not be null. Markdown is shown with the html lexer, and other names
			// are passed on lowercased, e.g. "CSharp" becomes "csharp".
			_codeEditorControl.ConfigurationManager.Language = language.ToLowerInvariant() == "markdown" ? "html" : language.ToLowerInvariant();
            _codeEditorControl.Folding.IsEnabled = false;

            // A width of 0 hides margin 1.
            _codeEditorControl.Margins[1].Width = 0;

            _codeEditorControl.ReadOnlyModifyAttempt += _codeEditorControl_ReadOnlyModifyAttempt;
		}

        private void _codeEditorControl_ReadOnlyModifyAttempt(object sender, EventArgs e) {
        }

        /// <summary>
        /// Hides Control.Focus and returns nothing. Focusing the editor last leaves input in the
        /// editor rather than the panel.
        /// </summary>
        public new void Focus() {
			base.Focus();
			_codeEditorControl.Focus();
		}

		/// <summary>
		/// Runs on each handle creation. Before doInitialize, _border is false, so the padding is
		/// 0.
		/// </summary>
		protected override void OnCreateControl() {
			base.OnCreateControl();
			
			// fix for padding issue when the app goes active again (control is recreated)
			Padding = _border ? new Padding(1) : new Padding(0);
		}

	    [Browsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Never)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Text {
			// Returns null in design mode and before the editor exists.
			get { return DesignMode ? null : _codeEditorControl?.Text; }
			set {
				if (!DesignMode)
					_codeEditorControl.Text = value;
			}
	    }

		new public bool Enabled {
			// In design mode this reports enabled and ignores sets. Otherwise it keeps the panel
			// and editor in step.
			get { return DesignMode || base.Enabled; }
			set {
				if (!DesignMode) {
					base.Enabled = value;
					_codeEditorControl.Enabled = value;
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsModified {
			// Reads false before the editor exists. The setter has no such guard.
			get { return _codeEditorControl?.Modified ?? false; }
		    set { _codeEditorControl.Modified = value; }
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object ControlValue {
			// Goes through Text, so null becomes null text and any other object is stored as its
			// ToString() result.
			get { return Text; }
			set { Text = value?.ToString(); }
		}
	}
}
