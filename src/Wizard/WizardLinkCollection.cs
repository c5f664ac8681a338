/*
 * Keeps the wizard's steps in order as an ArrayList of WizardLink wrappers, one made for each
 * control added or inserted. Lookups by control compare references, and lookups by name compare
 * each step's StepName. Both return the first match or -1, which the indexers turn into null and
 * Remove turns into no action.
 */
using System;
using System.Collections;

namespace Quest.Windows.UI.Wizard
{
	/// <summary>
	/// The steps of a wizard in their order. Both indexers return null when no step fits, such as
	/// for the index -1 while no step is selected.
	/// </summary>
	public class WizardLinkCollection : IEnumerable
	{
		#region Private
		ArrayList m_links = new ArrayList();
		#endregion

		#region Properties
		public int Count
		{
			get
			{
				return m_links.Count;
			}
		}

		public WizardLink this[int index]
		{
			get
			{
				if(index < 0 || index >= m_links.Count)
				{
					return null;
				}

				return (WizardLink) m_links[index];
			}
		}

		public WizardLink this[string name]
		{
			get
			{
				// If two steps share a StepName, the earlier one is returned.
				return this[IndexOf(name)];
			}
		}
		#endregion

		#region Public methods
		public int Add(IWizardControl control)
		{
			// Returns the new step's index, which is the count before the add; for example, adding
			// to two steps returns 2.
			return m_links.Add(new WizardLink(control));
		}

		public void Insert(int position, IWizardControl control)
		{
			// A position outside 0 to Count throws from ArrayList.Insert, unlike the indexers,
			// which return null.
			m_links.Insert(position, new WizardLink(control));
		}

		public void Remove(string name)
		{
			int index = IndexOf(name);

			if(index >= 0)
			{
				m_links.RemoveAt(index);
			}
		}

		public int IndexOf(WizardLink link)
		{
			return m_links.IndexOf(link);
		}

		public int IndexOf(IWizardControl control)
		{
			for(int i = 0; i < m_links.Count; i++)
			{
				if(((WizardLink) m_links[i]).Control == control)
				{
					return i;
				}
			}

			return -1;
		}

		public int IndexOf(string name)
		{
			for(int i = 0; i < m_links.Count; i++)
			{
				if(((WizardLink) m_links[i]).Control.StepName == name)
				{
					return i;
				}
			}

			return -1;
		}

		public IEnumerator GetEnumerator()
		{
			return m_links.GetEnumerator();
		}
		#endregion
	}
}
