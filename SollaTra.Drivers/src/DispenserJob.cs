using System;
using System.Collections.Generic;
using SollaTra.Drivers;

namespace SollaTra.Drivers
{
	/// <summary>
	/// Source holds the caller-given name instead of the default value, so handlers can tell which
	/// job class failed.
	/// </summary>
	public class DispenserJobException : ApplicationException
	{
		public DispenserJobException(string source, string message):base(message)
		{
			Source = source;
		}
	}
	/// <summary>
	/// DispenseJob keeps track of a dispensing job and forwards it to the Driver.
	/// </summary>
	public class DispenseJob : IDispenseJob
	{
		#region Constructors
		/// <summary>
		/// Construction.
		/// </summary>
		public DispenseJob()
		{
			try
			{
				ingredients = new List<IIngredient>();
				attributes = new List<Attribute>();
				count = 0;
			}
			catch(Exception ex) 
			{
				throw new DispenserJobException("DispenserJob", ex.Message);
			}
		}
		#endregion

		//
		// IDispenseJob realization
		//
		#region IDispenseJob API
		/// <summary>
		/// Add an ingredient to the end of this dispenser job.
		/// </summary>
		/// <param name="item">The item to add.</param>
		/// <returns>A reference to the item in this dispenser job</returns>
		public IIngredient AddIngredient(IIngredient item)
		{
			IIngredient returnItem = null;
			
			try
			{
				ingredients.Add(item);
				// Returns the same reference that was just appended. A null item is accepted, so
				// null can come back.
				returnItem = ingredients[ingredients.Count-1];
			}
			catch(Exception ex) 
			{
				// Any failure is rethrown as DispenserJobException carrying only the original
				// message.
				throw new DispenserJobException("DispenserJob", ex.Message);
			}
			
			return returnItem;
		}
		/// <summary>
		/// Get an ingredient by it's index in the dispenser job.
		/// </summary>
		/// <param name="Index">The index of the item.</param>
		/// <returns>An indgredient.  </returns>
		public IIngredient GetIngredientByIndex (int Index)
		{
			// An index at or past the end returns null instead of throwing.
			if (Index < ingredients.Count)
				return ingredients[Index];

			return null;
		}
		/// <summary>
		/// Clears the ingredient and attribute collections.
		/// </summary>
		public void Clear()
		{
			// Punch flag, can size and split order keep their values.
			ingredients.Clear();
			attributes.Clear();
		}
		/// <summary>
		/// Always appends, so adding a name twice keeps both entries.
		/// </summary>
		public void AddAttribute (string Name, object Value)
		{
			Attribute attr = new Attribute();
			attr.Name = Name;
			attr.Value = Value;
			attributes.Add(attr);
		}
		public object GetAttribute(string Name)
		{
			// Linear search where the first match wins, so a later duplicate is never returned. A
			// missing name and a stored null both return null.
			for (int i = 0; i < attributes.Count; i++)
			{
				if (attributes[i].Name == Name)
				{
					return attributes[i].Value;
				}
			}
			return null;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Get the number of ingredients in this dispenser job.
		/// </summary>
		public int IngredientCount
		{
			get
			{
				return ingredients.Count;
			}
		}
		/// <summary>
		/// Gets or sets the punch need flag.
		/// </summary>
		public bool PunchNeeded
		{
			get
			{
				return punchNeeded;
			}
			set
			{
				punchNeeded = value;
			}
		}
		/// <summary>
		/// Gets or setst the can size.
		/// </summary>
		public CanSize CanSize
		{
			get
			{
				return canSize;
			}
			set
			{
				canSize = value;
			}
		}
		/// <summary>
		/// Gets/Fills the split job rotation order from JobManager.
		/// </summary>
		public string SplitJobOrder
		{
			get
			{
				return splitJobOrder;
			}
			set
			{
				splitJobOrder = value;
			}
		}
		#endregion
		#region Private Members
		private List<IIngredient> ingredients;
		private List<Attribute> attributes;
		private int count;
		private bool punchNeeded;
		private CanSize canSize;
		/// <summary>
		/// Starts empty so the getter returns a string until a caller assigns one.
		/// </summary>
		private string splitJobOrder="";
		#endregion
	}
}
