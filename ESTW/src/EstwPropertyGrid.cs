/*
 * A PropertyGrid whose browsable-attribute filter defaults to a single
 * ESTWBrowsableAttribute(true), so the grid lists properties by that attribute rather than by the
 * standard Browsable flag. The default is applied on the first read of BrowsableAttributes, which
 * the constructor performs. The class also keeps its own settable DesignMode flag and a dispose
 * guard, so teardown runs once however often Dispose is called.
 */
namespace ESTW
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Security.Permissions;
	using System.Windows.Forms;

	[Designer(typeof(EstwPropertyGridDesigner))]
	public class EstwPropertyGrid : PropertyGrid
	{
		bool m_bInitialized = false;
		protected bool m_bDesignMode;
		protected bool m_bDisposed;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		public EstwPropertyGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Reading the property here sets the default filter and the initialized flag, so a
			// value assigned later is not overwritten by the getter.
			AttributeCollection b = this.BrowsableAttributes;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new AttributeCollection BrowsableAttributes 
		{
			get 
			{
				// Only the first read replaces the base filter; later reads return whatever is
				// current.
				if(m_bInitialized == false)
				{
					base.BrowsableAttributes = new AttributeCollection(new Attribute[] {new ESTWBrowsableAttribute(true)});
					m_bInitialized = true;
				}
				return base.BrowsableAttributes;
			}
			set 
			{
				// A null or empty collection falls back to ESTWBrowsableAttribute.Yes instead of
				// leaving the grid unfiltered.
				if ((value == null) || (value == AttributeCollection.Empty))
				{
					base.BrowsableAttributes = new AttributeCollection(new Attribute[] { ESTWBrowsableAttribute.Yes });
				}
				else
				{
					Attribute[] attributes = new Attribute[value.Count];
					value.CopyTo(attributes, 0);
					base.BrowsableAttributes = new AttributeCollection(attributes);
				}
			}
		}

        /// <summary>
        /// Hides Component.DesignMode with a plain field that callers set themselves.
        /// </summary>
        [Browsable(false)]
        public bool DesignMode
		{
			get
			{
				return m_bDesignMode;
			}

			set
			{
				m_bDesignMode = value;
			}
		}



		[PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")]
		protected override void Dispose( bool disposing )
		{
			if(m_bDisposed == false)
			{
				// The flag is set before base.Dispose so a re-entrant call does nothing.
				this.m_bDisposed = true;
				if( disposing && components != null )
				{
					components.Dispose();
				}
				base.Dispose( disposing );
			}
		}

		public new void Dispose()
		{
			if(m_bDisposed == false)
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;

		}
		#endregion


	}



}
