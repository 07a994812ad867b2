namespace SollaTra.Drivers
{
	/// <summary>
	/// Ingredient has information about an ingredient on a can.
	/// </summary>
	public class Ingredient : IIngredient
	{
		/// <summary>
		/// Values are stored as given. Nothing checks that minimum, preferred and maximum amounts
		/// are in order or that amounts are non-negative.
		/// </summary>
		public Ingredient(string ComponentId, double MinimumAmount, double PreferredAmount, double MaximumAmount, int Priority, double DispensedAmount, AmountUnit AmountUnit)
		{
			componentId = ComponentId;
			minimumAmount = MinimumAmount;
			preferredAmount = PreferredAmount;
			maximumAmount = MaximumAmount;
			priority = Priority;
			dispensedAmount = DispensedAmount;
			amountUnit = AmountUnit;
		}

		/// <summary>
		/// Leaves the fields at their defaults: componentId null, and the amounts and priority
		/// zero, until the properties are set.
		/// </summary>
		public Ingredient()
		{
		}


		#region Properties
		/// <summary>
		/// Get/set the ComponentId (e.g base componet id).
		/// </summary>
		public string ComponentId
		{
			get
			{
				return componentId;
			}
			set
			{
				componentId = value;
			}
		}
		/// <summary>
		/// Get/set the minimum amount.
		/// </summary>
		public double MinimumAmount
		{
			get
			{
				return minimumAmount;
			}
			set
			{
				minimumAmount = value;
			}
		}
		/// <summary>
		/// Get/set the preferred amount.
		/// </summary>
		public double PreferredAmount
		{
			get
			{
				return preferredAmount;
			}
			set
			{
				preferredAmount = value;
			}
		}
		/// <summary>
		/// Get/set the maximum amount.
		/// </summary>
		public double MaximumAmount
		{
			get
			{
				return maximumAmount;
			}
			set
			{
				maximumAmount = value;
			}
		}
		/// <summary>
		/// Get/set the priority.
		/// </summary>
		public int Priority
		{
			get
			{
				return priority;
			}
			set
			{
				priority = value;
			}
		}
		/// <summary>
		/// Get/set the dispensed amount.
		/// </summary>
		public double DispensedAmount
		{
			get
			{
				return dispensedAmount;
			}
			set
			{
				dispensedAmount = value;
			}
		}
		/// <summary>
		/// Get/Set the amount unit.
		/// </summary>
		public AmountUnit AmountUnit
		{
			get
			{
				return amountUnit;
			}
			set
			{
				amountUnit = value;
			}
		}
		#endregion

		#region Private Members
		private string		componentId;
		private double	minimumAmount;
		private double	preferredAmount;
		private double	maximumAmount;
		private int		priority;
		private double	dispensedAmount;
		private AmountUnit	amountUnit;
		#endregion
	}
}
