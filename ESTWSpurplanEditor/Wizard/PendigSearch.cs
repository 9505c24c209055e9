using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
	/// <summary>
	/// One entry of the depth-first search stack: an element of the track plan, the connection
	/// point it was entered at and the one it is left by.
	/// </summary>
	public class PendigSearch
	{
		private readonly IUniqueID m_uniqueId;
		private readonly ConnectionPoint m_cpOutput;
		private readonly ConnectionPoint m_cpInput;

		public PendigSearch(IUniqueID uniqueId, ConnectionPoint cpOutput, ConnectionPoint cpInput)
		{
			m_uniqueId = uniqueId;
			m_cpOutput = cpOutput;
			m_cpInput = cpInput;
		}

		public IUniqueID UniqueId
		{
			get { return m_uniqueId; }
		}

		public ConnectionPoint CpInput
		{
			get { return m_cpInput; }
		}

		public ConnectionPoint CpOutput
		{
			get { return m_cpOutput; }
		}
	}
}
