
namespace Jalvinor.TRM.OPMEdit
{
	/// <summary>
	/// The OLTS viewer tab: a results selector on the left and the loss-test editor on the right.
	/// </summary>
	public class ATDEditorPlus : ResultsEditorPlus
	{
		private readonly ATDEditor mEditor;

		public ATDEditorPlus() : this(new ATDEditor())
		{
		}

		private ATDEditorPlus(ATDEditor editor) : base(editor)
		{
			mEditor = editor;
		}

		public ATDEditor ATDEd
		{
			get { return mEditor; }
		}
	}
}
