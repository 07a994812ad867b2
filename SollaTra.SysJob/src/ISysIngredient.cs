/*
 * Describes one ingredient of a job: its component ID, kind, priority and preferred canister, its
 * dispensed, minimum, maximum and preferred amounts in one AmountUnit, and a set of named display
 * attributes.
 */
using SollaTra.Drivers;

namespace SollaTra.SysJob
{
	public interface ISysIngredient
	{
		string ComponentID {
			get;
			set;
		}
		double DispensedAmount {
			get;
			set;
		}
		double MaximumAmount {
			get;
			set;
		}
		double MinimumAmount {
			get;
			set;
		}
		double PreferredAmount {
			get;
			set;
		}
		int Priority {
			get;
			set;
		}
		AmountUnit AmountUnit {
			get;
			set;
		}
		string PreferredCanisterID {
			get;
			set;
		}
		EnumComponentKind Componentkind {
			get;
			set;
		}
		bool HasCompleted { get; }

		void AddDisplayAttribute(string name, string value);
		string GetDisplayAttribute(string name);
		string NextDisplayAttributeName(bool first);
	}
}
