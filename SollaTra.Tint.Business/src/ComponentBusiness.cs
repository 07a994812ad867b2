/*
 * Validates component records and writes them through ComponentAccess, using the database type
 * given to the constructor. Both Add overloads check the required fields and numeric ranges, look
 * for an existing code or name through GetComponentByKeys, build a new single-row ComponentData
 * and insert it. Update runs the same field checks without the duplicate lookup, then copies the
 * edit into the Standard database. A successful insert or update raises OnAddCompleted or
 * OnUpdateCompleted. Every SqlException caught here becomes a DBException whose text comes from
 * the language objects set up in the constructor.
 */
#region using
using System;
using System.Data;
using System.Data.SqlClient;

using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using SollaTra.Language;
using SollaTra.Tint;
#endregion

namespace SollaTra.Tint
{
	public class ComponentBusiness
	{
		#region Định nghĩa sự kiện
		/// <summary>
		/// Handlers receive only the event arguments, and the raising methods pass a newly
		/// constructed ItemEventArgs with nothing set on it here, so the added or changed row is
		/// not delivered through the event.
		/// </summary>
		public delegate void AddCompletedHandle(ItemEventArgs e);
		public delegate void UpdateCompletedHandle(ItemEventArgs e);
		#endregion

		#region Enum
		/// <summary>
		/// Selects the lookup columns. ID, KIND and PRODUCTNAME take one value and are handled by
		/// GetComponentByKey. PRODUCT_PKID, CODE_KIND and NAME_KIND take two values and are handled
		/// by GetComponentByKeys. Passing a key to the other method throws FailedSearchException.
		/// </summary>
		public enum KeyOfComponent : long
		{
			ID,
			KIND,
			CODE_KIND,
			NAME_KIND,
            PRODUCT_PKID,
            PRODUCTNAME
		}
		/// <summary>
		/// Compared against the integer kind column through casts, so COLOR is 0, BASE is 1 and
		/// PREFILL is 2; the first Add also tests ComponentType.MANUAL alongside these values.
		/// </summary>
		public enum TypeOfComponent : long
		{
			COLOR,
			BASE,
			PREFILL
		}
		#endregion

		#region Event
		/// <summary>
		/// Xảy ra sau khi thêm thành công
		/// </summary>
		public event AddCompletedHandle OnAddCompleted;
		/// <summary>
		/// Xảy ra sau khi sửa thành công
		/// </summary>
		public event UpdateCompletedHandle OnUpdateCompleted;
		#endregion

		#region InvokeEvent
		/// <summary>
		/// The sender argument is ignored, and nothing is raised when no handler is subscribed.
		/// </summary>
		private void AddCompleted(object sender,ItemEventArgs e)
		{
			if(OnAddCompleted != null)
			{
				OnAddCompleted(e);
			}
		}
		/// <summary>
		/// Same pattern as AddCompleted, called by Update only after the primary database reports
		/// at least one changed row.
		/// </summary>
		private void UpdateCompleted(object sender,ItemEventArgs e)
		{
			if(OnUpdateCompleted != null)
			{
				OnUpdateCompleted(e);
			}
		}	
		#endregion

		#region Constructor
		/// <summary>
		/// Contructor
		/// </summary>
		public ComponentBusiness(DataBaseType type)
		{
			// These language objects supply every exception message this class throws, using the
			// language ID read from ConfigurationMain at construction; this class does not read
			// that setting again later.
			languageTint = TintLanguage.Instance();
			languageTint.LanguageID = ConfigurationMain.LanguageID;
			languagePublic = PublicLanguage.Instance();
			languagePublic.LanguageID = ConfigurationMain.LanguageID;
			typeDataBase = type;
		}
		#endregion

		#region Variable
		/// <summary>
		/// Chooses the database for every read and write here except the copy step in Update, which
		/// always opens DataBaseType.Standard.
		/// </summary>
		DataBaseType typeDataBase;
		TintLanguage languageTint;
		PublicLanguage languagePublic;
		#endregion

		#region Các hàm thêm,xóa,sửa
		/// <summary>
		/// Thêm component
		/// </summary>
		public void Add(string code,string name,int priority,double density,double price,int iRGB,double surcharge,int kind,int productid,int component_id,double tolerance_Abs_Over_Dispense,double tolerance_Abs_Under_Dispense,double tolerance_Rel_Over_Dispense,double tolerance_Rel_Under_Dispense,double minimum_Dispense_Amount_Waring,string compatibility_Group,string tnote,out ComponentData data)
		{
			//Khởi tạo component
			data = new ComponentData();
			// Kiểm tra code
			if(string.IsNullOrEmpty(code))
			{
				// Checks run in a fixed order (code, name, density, RGB, price, then duplicates)
				// and the first failure throws, leaving data as the empty ComponentData created
				// above.
				throw new NullCodeException(languageTint.NullCodeComponent);
			}
			//Kiểm tra name
			if(string.IsNullOrEmpty(name))
			{
				throw new NullNameException(languageTint.NullNameComponent);
			}
			//Kiểm tra density
			if((density <= 0 && kind == (int)TypeOfComponent.COLOR) ||
				(density <= 0 && kind == (int)TypeOfComponent.PREFILL) || (density <= 0 && kind == (int)ComponentType.MANUAL))
			{
				// Density must be above zero for COLOR, PREFILL and ComponentType.MANUAL kinds; a
				// kind outside those three passes with density 0 or below.
				throw new ComponentZeroDensityException(languageTint.ZeroDensityComponent);
			}
			//Kiểm tra RGB
			if(iRGB < 0)
			{
				// RGB and price reject only negative values; zero passes both checks despite the
				// exception names.
				throw new ComponentZeroRGBException(languageTint.ZeroRGBComponent);
			}
			//Kiểm tra price
			if(price < 0)
			{
				throw new ComponentZeroPriceException(languageTint.ZeroPriceComponent);
			}
			ComponentData tempData = new ComponentData();
			//Kiểm tra tồn tại
			if(kind == (int)TypeOfComponent.COLOR ||
				kind == (int)ComponentType.MANUAL)
			{
				// COLOR and MANUAL components share one set of codes. The code is looked up under
				// both kinds and the two results are merged, so a row from either kind blocks the
				// insert. For example, for code "C1" and kind COLOR the queries are ("C1", "0")
				// and ("C1", MANUAL as text).
				tempData = GetComponentByKeys(KeyOfComponent.CODE_KIND,code,((int)TypeOfComponent.COLOR).ToString());
				tempData.Merge(GetComponentByKeys(KeyOfComponent.CODE_KIND,code,((int)ComponentType.MANUAL).ToString()));
				if(tempData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
				{
					// Assigning data before throwing hands the conflicting rows back through the
					// out parameter, which the caller's variable still holds after catching the
					// exception.
					data = tempData;
					throw new ExistCodeException(languageTint.ExistCodeComponent);
				}
				// Name uniqueness follows the same merged COLOR and MANUAL rule and is only
				// checked after the code has passed.
				tempData = GetComponentByKeys(KeyOfComponent.NAME_KIND,name,((int)TypeOfComponent.COLOR).ToString());
				tempData.Merge(GetComponentByKeys(KeyOfComponent.NAME_KIND,name,((int)ComponentType.MANUAL).ToString()));
				if(tempData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
				{
					data = tempData;
					throw new ExistNameException(languageTint.ExistNameComponent);
				}
			}
			else{tempData = GetComponentByKeys(KeyOfComponent.CODE_KIND,code,kind.ToString());
				// Every other kind is checked only against rows of its own kind, so the same code
				// may appear once under each of those kinds.
				if(tempData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
				{
					data = tempData;
					throw new ExistCodeException(languageTint.ExistCodeComponent);
				}
				tempData = GetComponentByKeys(KeyOfComponent.NAME_KIND,name,kind.ToString());
				if(tempData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
				{
					data = tempData;
					throw new ExistNameException(languageTint.ExistNameComponent);
				}}
			// No duplicate was found, so data is still the empty set created at the top and
			// receives the single new row.
			DataTable componentTable = data.Tables[ComponentData.COMPONENT_TABLE];
			DataRow newRow = componentTable.NewRow();
			newRow[ComponentData.CODE_FIELD] = code;
			newRow[ComponentData.NAME_FIELD] = name;
			newRow[ComponentData.PRIORITY_FIELD] = priority;
			newRow[ComponentData.DENSITY_FIELD] = density;
			newRow[ComponentData.PRICE_FIELD] = price;
			newRow[ComponentData.RGB_FIELD] = iRGB;
			newRow[ComponentData.SURCHARGE_FIELD] = surcharge;
			newRow[ComponentData.KIND_FIELD] = kind;
			newRow[ComponentData.PRODUCT_ID_FIELD] = productid;
			newRow[ComponentData.COMPONENT_FIELD] = component_id;
			newRow[ComponentData.TOLERANCE_ABS_OVER_DISPENSE_FIELD] = tolerance_Abs_Over_Dispense;
			newRow[ComponentData.TOLERANCE_ABS_UNDER_DISPENSE_FIELD] = tolerance_Abs_Under_Dispense;
			newRow[ComponentData.TOLERANCE_REL_OVER_DISPENSE_FIELD] = tolerance_Rel_Over_Dispense;
			newRow[ComponentData.TOLERANCE_REL_UNDER_DISPENSE_FIELD] = tolerance_Rel_Under_Dispense;
			newRow[ComponentData.MINIMUM_DISPENSE_AMOUNT_WARNING_FIELD] = minimum_Dispense_Amount_Waring;
			newRow[ComponentData.COMPATIBILITY_GROUP_FIELD] = compatibility_Group;
			newRow[ComponentData.NOTE_FIELD] = tnote;
			//Add row
			componentTable.Rows.Add(newRow);
			//Add Component
			int result = 0;
			// The using block disposes the access object even when Insert throws. Only
			// SqlException is turned into DBException; any other exception reaches the caller
			// unchanged.
			try
			{
				using(ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
				{
					result = componentAccess.Insert(data);
				}
			}
			catch(SqlException sqle)
			{
				// The localized failure text and the SQL Server message are joined with a line
				// break, so the caller sees both in one DBException message.
				throw new DBException(languagePublic.FailedDBOperation + "\r\n " + sqle.Message);
			}
			// The Insert result is treated as an affected-row count. Zero or less means nothing
			// was written, and FailedInsertException is thrown instead of raising OnAddCompleted.
			if(result > 0)
			{
				AddCompleted(null,new ItemEventArgs());
			}
			else
				throw new FailedInsertException(languageTint.FailedInsertComponent);
		}
		/// <summary>
		/// Thêm component
		/// </summary>
		public void Add(ComponentData data,out ComponentData dataOut)
		{
			//Kiểm tra data
			if(data.Tables[ComponentData.COMPONENT_TABLE].Rows.Count == 0)
			{
				// Only Rows[0] of the supplied table is read, so any further rows are ignored; an
				// empty table is rejected here.
				throw new NullDataException(languageTint.NullDataComponent);
			}
			// Assigned before any check so the out parameter is set on every path. It stays empty
			// unless a duplicate is found or the new row is built into it.
			dataOut = new ComponentData();
			//Tạo dòng dữ liệu
			DataRow row = data.Tables[ComponentData.COMPONENT_TABLE].Rows[0];
			string name = row[ComponentData.NAME_FIELD].ToString();
			string code = row[ComponentData.CODE_FIELD].ToString();
			// Each cell is converted to text and parsed, so a DBNull or non-numeric cell throws
			// FormatException before any of the validation messages below.
			double density = double.Parse(row[ComponentData.DENSITY_FIELD].ToString());
			int kind = int.Parse(row[ComponentData.KIND_FIELD].ToString());
			double price = double.Parse(row[ComponentData.PRICE_FIELD].ToString());
			int iRGB = int.Parse(row[ComponentData.RGB_FIELD].ToString());
			//Kiểm tra code
			if(string.IsNullOrEmpty(code))
			{
				throw new NullCodeException(languageTint.NullCodeComponent);
			}
			//Kiểm tra name
			if(string.IsNullOrEmpty(name))
			{
				throw new NullNameException(languageTint.NullNameComponent);
			}
			//Kiểm tra density
			if((density <= 0 && kind == (int)TypeOfComponent.COLOR) ||
				(density <= 0 && kind == (int)TypeOfComponent.PREFILL))
			{
				// This overload checks density only for COLOR and PREFILL and has no
				// ComponentType.MANUAL test, so a BASE row may carry zero density here.
				throw new ComponentZeroDensityException(languageTint.ZeroDensityComponent);
			}
			//Kiểm tra RGB
			if(iRGB < 0)
			{
				throw new ComponentZeroRGBException(languageTint.ZeroRGBComponent);
			}
			//Kiểm tra price
			if(price < 0)
			{
				throw new ComponentZeroPriceException(languageTint.ZeroPriceComponent);
			}
			ComponentData tempData = new ComponentData();
			//Kiểm tra tồn tại
			tempData = GetComponentByKeys(KeyOfComponent.CODE_KIND,code,kind.ToString());
			// Duplicates are checked only within the row's own kind; COLOR and MANUAL results are
			// not merged as in the other overload.
			if(tempData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
			{
				dataOut = tempData;
				throw new ExistCodeException(languageTint.ExistCodeComponent);
			}
			tempData = GetComponentByKeys(KeyOfComponent.NAME_KIND,name,kind.ToString());
			if(tempData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
			{
				dataOut = tempData;
				throw new ExistNameException(languageTint.ExistNameComponent);
			}

			// A fresh row is built in dataOut rather than inserting the caller's set, so only the
			// listed fields are copied.
			DataTable componentTable = dataOut.Tables[ComponentData.COMPONENT_TABLE];
			DataRow newRow = componentTable.NewRow();
			newRow[ComponentData.CODE_FIELD] = row[ComponentData.CODE_FIELD].ToString();
			newRow[ComponentData.NAME_FIELD] = row[ComponentData.NAME_FIELD].ToString();
			// Priority, product id and component id are parsed as int, so a cell holding a decimal
			// value throws FormatException.
			newRow[ComponentData.PRIORITY_FIELD] = int.Parse(row[ComponentData.PRIORITY_FIELD].ToString());
			newRow[ComponentData.DENSITY_FIELD] = double.Parse(row[ComponentData.DENSITY_FIELD].ToString());
			newRow[ComponentData.PRICE_FIELD] = double.Parse(row[ComponentData.PRICE_FIELD].ToString());
			newRow[ComponentData.RGB_FIELD] = int.Parse(row[ComponentData.RGB_FIELD].ToString());
			newRow[ComponentData.SURCHARGE_FIELD] = double.Parse(row[ComponentData.SURCHARGE_FIELD].ToString());
			newRow[ComponentData.KIND_FIELD] = int.Parse(row[ComponentData.KIND_FIELD].ToString());
			newRow[ComponentData.PRODUCT_ID_FIELD] = int.Parse(row[ComponentData.PRODUCT_ID_FIELD].ToString());
			newRow[ComponentData.COMPONENT_FIELD] = int.Parse(row[ComponentData.COMPONENT_FIELD].ToString());
			// These tolerance fields are parsed as double, as the other Add stores them.
			newRow[ComponentData.TOLERANCE_ABS_OVER_DISPENSE_FIELD] = double.Parse(row[ComponentData.TOLERANCE_ABS_OVER_DISPENSE_FIELD].ToString());
			newRow[ComponentData.TOLERANCE_ABS_UNDER_DISPENSE_FIELD] = double.Parse(row[ComponentData.TOLERANCE_ABS_UNDER_DISPENSE_FIELD].ToString());
			newRow[ComponentData.TOLERANCE_REL_OVER_DISPENSE_FIELD] = double.Parse(row[ComponentData.TOLERANCE_REL_OVER_DISPENSE_FIELD].ToString());
			newRow[ComponentData.TOLERANCE_REL_UNDER_DISPENSE_FIELD] = double.Parse(row[ComponentData.TOLERANCE_REL_UNDER_DISPENSE_FIELD].ToString());
			newRow[ComponentData.MINIMUM_DISPENSE_AMOUNT_WARNING_FIELD] = double.Parse(row[ComponentData.MINIMUM_DISPENSE_AMOUNT_WARNING_FIELD].ToString());
			newRow[ComponentData.COMPATIBILITY_GROUP_FIELD] = row[ComponentData.COMPATIBILITY_GROUP_FIELD].ToString();
			newRow[ComponentData.NOTE_FIELD] = row[ComponentData.NOTE_FIELD].ToString();
			//Add row
			componentTable.Rows.Add(newRow);
			//Add Component
			int result = 0;
			try
			{
				using(ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
				{
					result = componentAccess.Insert(dataOut);
				}
			}
			catch(SqlException sqle)
			{
				throw new DBException(languagePublic.FailedDBOperation + "\r\n " + sqle.Message);
			}
			// Same outcome handling as the other overload: a positive count raises OnAddCompleted,
			// otherwise FailedInsertException is thrown.
			if(result > 0)
			{
				AddCompleted(null,new ItemEventArgs());
			}
			else
				throw new FailedInsertException(languageTint.FailedInsertComponent);
		}
		/// <summary>
		/// Update Component
		/// </summary>
		public void Update(ComponentData data)
		{
			//Kiểm tra data
			if(data.Tables[ComponentData.COMPONENT_TABLE].Rows.Count == 0)
			{
				// Field checks match the second Add overload one for one, but no duplicate lookup
				// is made before updating.
				throw new NullDataException(languageTint.NullDataComponent);
			}
			//Tạo dòng dữ liệu
			DataRow row = data.Tables[ComponentData.COMPONENT_TABLE].Rows[0];
			string name = row[ComponentData.NAME_FIELD].ToString();
			string code = row[ComponentData.CODE_FIELD].ToString();
			double density = double.Parse(row[ComponentData.DENSITY_FIELD].ToString());
			int kind = int.Parse(row[ComponentData.KIND_FIELD].ToString());
			double price = double.Parse(row[ComponentData.PRICE_FIELD].ToString());
			int iRGB = int.Parse(row[ComponentData.RGB_FIELD].ToString());
			//Kiểm tra code
			if(string.IsNullOrEmpty(code))
			{
				throw new NullCodeException(languageTint.NullCodeComponent);
			}
			//Kiểm tra name
			if(string.IsNullOrEmpty(name))
			{
				throw new NullNameException(languageTint.NullNameComponent);
			}
			//Kiểm tra density
			if((density <= 0 && kind == (int)TypeOfComponent.COLOR) ||
				(density <= 0 && kind == (int)TypeOfComponent.PREFILL))
			{
				throw new ComponentZeroDensityException(languageTint.ZeroDensityComponent);
			}
			//Kiểm tra RGB
			if(iRGB < 0)
			{
				throw new ComponentZeroRGBException(languageTint.ZeroRGBComponent);
			}
			//Kiểm tra gíá
			if(price < 0)
			{
				throw new ComponentZeroPriceException(languageTint.ZeroPriceComponent);
			}
			//Sửa 
			int result = 0;
			try
			{
				using(ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
				{
					// The whole supplied set goes to ComponentAccess.Update, not just Rows[0], so
					// any other rows in it are handed over too.
					result = componentAccess.Update(data);
				}
			}
			catch(SqlException sqle)
			{
				throw new DBException(languagePublic.FailedDBOperation + "\r\n " + sqle.Message);
			}
			// OnUpdateCompleted fires before the Standard copy below runs, so handlers see the
			// event even if that copy later throws.
			if(result > 0)
			{
				UpdateCompleted(null,new ItemEventArgs());
			}
			else
				throw new FailedUpdateException(languageTint.FailedUpdateComponent);
			//Sửa version khác
			{
				// The Standard row is matched by the edited row's code and kind. If nothing
				// matches, no copy is written and no error is raised.
				ComponentData tempComponentData = new ComponentData();
				// The mirror update always opens a Standard access, regardless of the type passed to
				// the constructor, and only runs after the main update succeeded and
				// OnUpdateCompleted has fired; a failure here throws after the primary database is
				// already changed.
				using(ComponentAccess componentAccess = new ComponentAccess(DataBaseType.Standard))
				{
					tempComponentData = componentAccess.GetComponentByCodeAndKind(code,kind.ToString());
					try
					{
						if(tempComponentData.Tables[ComponentData.COMPONENT_TABLE].Rows.Count > 0)
						{
							// Only the first match is edited. The note, product id and component
							// id fields of the Standard row keep their stored values because they
							// are not assigned here.
							DataRow tempRow = tempComponentData.Tables[ComponentData.COMPONENT_TABLE].Rows[0];
							// BeginEdit and EndEdit group the assignments into one edit, so the
							// proposed values are committed together before Update reads the
							// table.
							tempRow.BeginEdit();
							tempRow[ComponentData.CODE_FIELD] = code;
							tempRow[ComponentData.NAME_FIELD] = name;
							tempRow[ComponentData.PRIORITY_FIELD] = int.Parse(row[ComponentData.PRIORITY_FIELD].ToString());
							tempRow[ComponentData.DENSITY_FIELD] = density;
							tempRow[ComponentData.PRICE_FIELD] = price;
							tempRow[ComponentData.RGB_FIELD] = iRGB;
							tempRow[ComponentData.SURCHARGE_FIELD] = double.Parse(row[ComponentData.SURCHARGE_FIELD].ToString());
							tempRow[ComponentData.KIND_FIELD] = kind;
							// The tolerance and minimum-dispense values are parsed with
							// double.Parse, matching how Add stores them.
							tempRow[ComponentData.TOLERANCE_ABS_OVER_DISPENSE_FIELD] = double.Parse(row[ComponentData.TOLERANCE_ABS_OVER_DISPENSE_FIELD].ToString());
							tempRow[ComponentData.TOLERANCE_ABS_UNDER_DISPENSE_FIELD] = double.Parse(row[ComponentData.TOLERANCE_ABS_UNDER_DISPENSE_FIELD].ToString());
							tempRow[ComponentData.TOLERANCE_REL_OVER_DISPENSE_FIELD] = double.Parse(row[ComponentData.TOLERANCE_REL_OVER_DISPENSE_FIELD].ToString());
							tempRow[ComponentData.TOLERANCE_REL_UNDER_DISPENSE_FIELD] = double.Parse(row[ComponentData.TOLERANCE_REL_UNDER_DISPENSE_FIELD].ToString());
							tempRow[ComponentData.MINIMUM_DISPENSE_AMOUNT_WARNING_FIELD] = double.Parse(row[ComponentData.MINIMUM_DISPENSE_AMOUNT_WARNING_FIELD].ToString());
							tempRow[ComponentData.COMPATIBILITY_GROUP_FIELD] = row[ComponentData.COMPATIBILITY_GROUP_FIELD].ToString();
							tempRow.EndEdit();
							componentAccess.Update(tempComponentData);
						}
					}
					catch(SqlException sqle)
					{
						throw new DBException(languagePublic.FailedDBOperation + "\r\n " + sqle.Message);
					}
				}
			}
		}
		/// <summary>
		/// Xóa component
		/// </summary>
		public int Delete(ComponentData data)
		{
			// Returns the count from ComponentAccess.Delete directly. No fields are validated and
			// no event is raised, so interpreting a zero result is left to the caller.
			try
			{
				using(ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
				{
					return componentAccess.Delete(data);
				}
			}
			catch(SqlException sqle)
			{
				throw new DBException(languagePublic.FailedDBOperation + "\r\n " + sqle.Message);
			}
		}
		#endregion
		#region
		/// <summary>
		/// Lấy tất cả các component trong database
		/// </summary>
		public ComponentData GetComponents()
		{
			// Opens a new ComponentAccess per call; the using block disposes it after the result
			// has been returned.
			try
			{
				using(ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
				{
					return componentAccess.GetComponents();
				}
			}
			catch(SqlException sqle)
			{
				throw new DBException(languagePublic.FailedDBOperation + "\r\n " + sqle.Message);
			}
		}
        /// <summary>
        /// Single-value lookup; each branch opens its own access object and returns its result
        /// directly.
        /// </summary>
        public ComponentData GetComponentByKey(KeyOfComponent keyType, string keyValue)
        {
            try
            {
                // An unsupported key throws FailedSearchException, which is not a SqlException, so
                // the catch below lets it reach the caller unchanged.
                switch (keyType)
                {
                    case KeyOfComponent.ID:
                        using (ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
                        {
                            return componentAccess.GetComponentById(keyValue);
                        }

                    case KeyOfComponent.KIND:
                        using (ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
                        {
                            return componentAccess.GetComponentByKind(keyValue);
                        }
                    case KeyOfComponent.PRODUCTNAME:
                        using (ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
                        {
                            return componentAccess.GetComponentByProductName(keyValue);
                        }
                    default:
                        // CODE_KIND, NAME_KIND and PRODUCT_PKID need two values and end here.
                        throw new FailedSearchException(languageTint.FailedSearchComponent);
                }
            }
            catch (SqlException sqle)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + sqle.Message);
            }
        }
        /// <summary>
        /// Two-value lookup used by both Add overloads for duplicate detection. Both values are
        /// passed through as strings, with keyValue1 carrying the second key.
        /// </summary>
        public ComponentData GetComponentByKeys(KeyOfComponent keyType, string keyValue,string keyValue1)
        {
            try
            {
                switch (keyType)
                {
                    case KeyOfComponent.PRODUCT_PKID:
                        using (ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
                        {
                            return componentAccess.GetComponentByProductAndId(keyValue,keyValue1);
                        }
                    // Add calls this case with the code and the kind number as text, for example
                    // ("C1", "0") for a COLOR component.
                    case KeyOfComponent.CODE_KIND:
                        using (ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
                        {
                            return componentAccess.GetComponentByCodeAndKind(keyValue, keyValue1);
                        }

                    case KeyOfComponent.NAME_KIND:
                        using (ComponentAccess componentAccess = new ComponentAccess(typeDataBase))
                        {
                            return componentAccess.GetComponentByNameAndKind(keyValue, keyValue1);
                        }
                    // The single-value keys ID, KIND and PRODUCTNAME end here and throw
                    // FailedSearchException.
                    default:
                        throw new FailedSearchException(languageTint.FailedSearchComponent);
                }
            }
            catch (SqlException sqle)
            {
                throw new DBException(languagePublic.FailedDBOperation + "\r\n " + sqle.Message);
            }
        }
		#endregion
	}
}
