/*
 * Declares the exception family for the tint business layer: a base type deriving from
 * ApplicationException with an optional class name and error code, plus message-only subclasses
 * grouped by area. Each subclass adds no state and passes its message straight to the base, so
 * handlers tell failures apart by type alone, and catching TintException catches every one of
 * them. ProductBusiness and SystemBusiness use the Common group for blank, duplicate, search and
 * write failures, and DBException for database faults.
 */
using SollaTra.Language;
using System;

namespace SollaTra.Tint

{
    /// <summary>
    /// ClassName and ErrorCode are set only by the three-argument constructor. The message-only
    /// constructor, which every subclass here calls, leaves both null.
    /// </summary>
    public class TintException:ApplicationException
    {
        /// <summary>
        /// Readonly, so these are fixed at construction and exposed only through the getters below.
        /// </summary>
        private readonly string className;
        private readonly string errorCode;
        
        public string ClassName
        {
            get { return className; }
        }

        public string ErrorCode
        {
            get { return errorCode; }
        }	
        
        public TintException(string message):base(message)
		{
		}

        /// <summary>
        /// Stores the class name and error code alongside the message, which goes to the base
        /// exception unchanged.
        /// </summary>
        public TintException(string mclassName, string merrorCode, string message)
            : base(message)
        {
            this.className = mclassName;
            this.errorCode = merrorCode;
        }
    }
#region Public
    /// <summary>
    /// Thrown by the business classes when a SqlException is caught. Its message is the localized
    /// failure text, a line break and the driver message, and the caught SqlException is not kept
    /// as an inner exception.
    /// </summary>
    public class DBException:TintException
	{
		public DBException(string message):base(message)
		{
		}
    }
#endregion
#region Common
    /// <summary>
    /// Raised when a code is empty after trimming, before any database call is made.
    /// </summary>
    public class NullCodeException : TintException
    {
        public NullCodeException(string message)
            : base(message)
		{
		}
    }
    public class NullNameException : TintException
    {
        public NullNameException(string message)
            : base(message)
		{
		}
    }
    /// <summary>
    /// ExistCodeException and ExistNameException are thrown by Add after the out data has been set
    /// to the stored record that clashes, so a catch block can read that record.
    /// </summary>
    public class ExistCodeException : TintException
    {
        public ExistCodeException(string message)
            : base(message)
		{
		}
    }

    public class ExistNameException : TintException
    {
        public ExistNameException(string message)
            : base(message)
		{
		}
    }

    /// <summary>
    /// Signals that Update received a table with no rows; the check runs before any database
    /// access.
    /// </summary>
    public class NullDataException : TintException
    {
        public NullDataException(string message)
            : base(message)
		{
		}
    }

    /// <summary>
    /// Thrown from the default branch of a lookup when the key does not belong to that overload. It
    /// is not a SqlException, so it leaves the lookups without being wrapped.
    /// </summary>
    public class FailedSearchException : TintException
    {
        public FailedSearchException(string message)
            : base(message)
		{
		}
    }

    /// <summary>
    /// Thrown when the access layer reports zero or fewer rows written.
    /// </summary>
    public class FailedInsertException : TintException
    {
        public FailedInsertException(string message)
            : base(message)
		{
		}
    }
    
    public class FailedUpdateException : TintException
    {
        public FailedUpdateException(string message)
            : base(message)
		{
		}
    }
    
    public class FailedDeleteException : TintException
    {
        public FailedDeleteException(string message)
            : base(message)
		{
		}
    }
#endregion
#region Customer
    /// <summary>
    /// The Customer, Unit, Can, Component and Mixe groups follow the same message-only pattern:
    /// each type exists so callers can catch that one condition by type, and its text comes from
    /// whoever throws it.
    /// </summary>
    public class CustomerNullCityException : TintException
    {
        public CustomerNullCityException(string message)
            : base(message)
		{
		}
    }

    public class CustomerNullZipCodeException : TintException
    {
        public CustomerNullZipCodeException(string message)
            : base(message)
		{
		}
    }

    public class CustomerNullAddressException : TintException
    {
        public CustomerNullAddressException(string message)
            : base(message)
        {
        }
    }

    public class CustomerNullPhoneException : TintException
    {
        public CustomerNullPhoneException(string message)
            : base(message)
        {
        }
    }
    public class CustomerInvalidDiscountException : TintException
    {
        public CustomerInvalidDiscountException(string message)
            : base(message)
        {
        }
    }

#endregion
#region Unit
    /// <summary>
    /// These types carry no value such as the offending number, only the message text given where
    /// they are thrown.
    /// </summary>
    public class UnitZeroPrecisionException : TintException
    {
        public UnitZeroPrecisionException(string message)
            : base(message)
        {
        }
    }
    public class UnitZeroRatioException : TintException
    {
        public UnitZeroRatioException(string message)
            : base(message)
        {
        }
    }
    public class UnitForbidedDeleteForCanException : TintException
    {
        public UnitForbidedDeleteForCanException(string message)
            : base(message)
        {
        }
    }
    public class UnitForbidedDeleteForStandFormulaException : TintException
    {
        public UnitForbidedDeleteForStandFormulaException(string message)
            : base(message)
        {
        }
    }
#endregion
#region Can
    public class CanZeroSizeException : TintException
    {
        public CanZeroSizeException(string message)
            : base(message)
        {
        }
    }
    public class CanNullUnitException : TintException
    {
        public CanNullUnitException(string message)
            : base(message)
        {
        }
    }
    public class CanPreFillZeroPriceException : TintException
    {
        public CanPreFillZeroPriceException(string message)
            : base(message)
        {
        }
    }
    public class CanPreFillZeroPrecentException : TintException
    {
        public CanPreFillZeroPrecentException(string message)
            : base(message)
        {
        }
    }
    public class CanPreFillExistException : TintException
    {
        public CanPreFillExistException(string message)
            : base(message)
        {
        }
    }

#endregion
#region Component
    public class ComponentZeroDensityException : TintException
    {
        public ComponentZeroDensityException(string message)
            : base(message)
        {
        }
    }
    public class ComponentZeroRGBException : TintException
    {
        public ComponentZeroRGBException(string message)
            : base(message)
        {
        }
    }
    public class ComponentZeroPriceException : TintException
    {
        public ComponentZeroPriceException(string message)
            : base(message)
        {
        }
    }
#endregion

#region Mixe

    public class ZeroBaseAmountException : TintException
    {
        public ZeroBaseAmountException(string message)
            : base(message)
        {
        }
    }
    public class ZeroRgbException : TintException
    {
        public ZeroRgbException(string message)
            : base(message)
        {
        }
    }
    public class NullComponentException : TintException
    {
        public NullComponentException(string message)
            : base(message)
        {
        }
    }
    public class DiffComponentAndAmountException : TintException
    {
        public DiffComponentAndAmountException(string message)
            : base(message)
        {
        }
    }
    public class NoneSelectedFormulaException : TintException
    {
        public NoneSelectedFormulaException(string message)
            :base (message)
        {
            
        }
    }
    /// <summary>
    /// ExistFormulaEarlyException, ExistFormulaNowException and ExistFormulaLateException are three
    /// separate types, so a catch can tell them apart without inspecting the message text.
    /// </summary>
    public class ExistFormulaEarlyException : TintException
    {
        public ExistFormulaEarlyException(string message)
            : base(message)
        {
            
        }
    }
     public class ExistFormulaNowException : TintException
    {
        public ExistFormulaNowException(string message)
            : base(message)
        {
            
        }
    }
      public class ExistFormulaLateException : TintException
    {
        public ExistFormulaLateException(string message)
            : base(message)
        {
            
        }
    }
      public class ExistFormulaElementException : TintException
      {
          public ExistFormulaElementException(string message)
              : base(message)
          {
          }
      }
#endregion
}
