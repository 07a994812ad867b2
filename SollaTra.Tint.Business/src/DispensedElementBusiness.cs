using System;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint.Access;
using SollaTra.Language;

namespace SollaTra.Tint
{
    /// <summary>
    /// Clase que permite manipular la logica del negocio del elemento de formula dispensado, 
    /// insertar y actualizar elementos de este tipo
    /// </summary>
    public class DispensedElementBusiness
    {
        /// <summary>
        /// Tipo de base de datos a la cual se conectara la clase administradora 
        /// </summary>
        private DataBaseType typeDataBase;
        /// <summary>
        /// Delargacion del manejador que indica que la insercion de un componente ha finalizado correctamente
        /// </summary>
        /// <param name="e"></param>
        public delegate void AddCompletedHandle(ItemEventArgs e);
        /// <summary>
        /// Manejador que indica que se la insercion de un componente ha finalizado correctamente
        /// </summary>
        public event AddCompletedHandle OnAddCompleted;
        /// <summary>
        /// Delargacion del manejador que indica que la modificacion de un componente ha finalizado correctamente
        /// </summary>
        /// <param name="e"></param>
        public delegate void UpdateCompletedHandle(ItemEventArgs e);
        /// <summary>
        /// Manejador que indica que la modificacion de un componente ha finalizado correctamente
        /// </summary>
        public event UpdateCompletedHandle OnUpdateCompleted;
        /// <summary>
        /// Delegacion del manejador que indica que la eliminacion de un componente ha finalizado correctamente
        /// </summary>
        /// <param name="e"></param>
        public delegate void DeleteCompletedHandle(ItemEventArgs e);
        /// <summary>
        /// Manejador que indica que la eliminacion de un componente ha finalizado correctamente
        /// </summary>
        public event DeleteCompletedHandle OnDeleteCompleted;
        /// <summary>
        /// Manipula el evento de insercion exitosa de un componente
        /// </summary>
        /// <param name="sender"></param>
        private void AddCompleted(object sender, ItemEventArgs e)
        {
            // The null check keeps a missing subscriber from causing a NullReferenceException.
            // DeleteCompleted, OnDeleteCompleted and their handlers are never raised by any method
            // in this class.
            if (OnAddCompleted != null)
                OnAddCompleted(e);
        }
        /// <summary>
        /// Manipula el evento de modificacion exitosa de una componente
        /// </summary>
        /// <param name="sender"></param>
        private void UpdateCompleted(object sender, ItemEventArgs e)
        {
            if (OnUpdateCompleted != null)
                OnUpdateCompleted(e);
        }
        /// <summary>
        /// Manipula el evento de eliminacion exitosa de una componente
        /// </summary>
        /// <param name="sender"></param>
        private void DeleteCompleted(object sender, ItemEventArgs e)
        {
            if (OnDeleteCompleted != null)
                OnDeleteCompleted(e);
        }
        /// <summary>
        /// Administrador de idioma para la interface
        /// </summary>
        private PublicLanguage languagePublic;
        /// <summary>
        /// Tipos de llaves validas para la busqueda de componentes
        /// </summary>
        public enum KeyOfElement : long
        {
            ID = 0
        }
        /// <summary>
        /// Administrador de idioma para la interface
        /// </summary>
        private TintLanguage languageTint;
        /// <summary>
        /// Constructor de la clase que define la conexion a la base de datos e inicializa
        /// los idiomas para la interface
        /// </summary>
        /// <param name="type">Tipo de base de datos para inicializar la conexion a la misma</param>
        public DispensedElementBusiness(DataBaseType type)
        {
            //Inicializo los idiomas
            this.languagePublic = PublicLanguage.Instance();
            // Both language managers are shared instances, and their LanguageID is reset from the
            // global configuration each time this class is constructed. The change affects every
            // other user of those instances.
            this.languagePublic.LanguageID = ConfigurationMain.LanguageID;
            this.languageTint = TintLanguage.Instance();
            this.languageTint.LanguageID = ConfigurationMain.LanguageID;
            //Asigno el tipo de base de datos
            this.typeDataBase = type;
        }
        /// <summary>
        /// Permite insertar un nuevo elemento de formula al sistema
        /// </summary>
        /// <param name="idFormula">ID de la formula</param>
        /// <param name="lineFormula">Linea de la formula</param>
        /// <param name="idComponent">ID del componente</param>
        /// <param name="amountComponent">Cantidad del componente</param>
        /// <param name="data">Dataset con el elemento insertado o existente</param>
        public void Add(int idFormula, int lineFormula, int idComponent, double amountComponent, out DispensedElementData data)
        {
            data = new DispensedElementData();
            // Zero and negative amounts are rejected.
            if (amountComponent <= 0)
                throw new ZeroBaseAmountException(this.languageTint.ZeroAmountComponentElement);
            //Verificamos que no exista un elemento igual en la base de datos
            DispensedElementData dataBase = new DispensedElementData();
            dataBase = GetDispensedElementByFormulaIDAndComponentID(idFormula, idComponent);
            // The duplicate check is by formula and component only, ignoring the line. The same
            // component cannot be added twice to a formula, even on a different line.
            if (dataBase.Tables[DispensedElementData.ELEMENT_DISPENSED_TABLE].Rows.Count > 0)
            {
                // The existing record is handed back through the out parameter before the throw. A
                // caller catching ExistFormulaElementException can still read what is already
                // stored.
                data = dataBase;
                throw new ExistFormulaElementException(this.languageTint.ExistFormulaElement);
            }
            //Agregamos el elemento
            System.Data.DataTable tableDispensed = data.Tables[DispensedElementData.ELEMENT_DISPENSED_TABLE];
            // NewRow creates the row with the table's schema, but the row joins the dataset only
            // at Rows.Add. Columns not set here, such as the dispensed amount, keep the table's
            // default.
            System.Data.DataRow rowDispensed = tableDispensed.NewRow();
            rowDispensed[DispensedElementData.FORMULA_ID_FIELD] = idFormula;
            rowDispensed[DispensedElementData.FORMULA_LINE_FIELD] = lineFormula;
            rowDispensed[DispensedElementData.COMPONENT_ID_FIELD] = idComponent;
            rowDispensed[DispensedElementData.AMOUNT_FIELD] = amountComponent;
            tableDispensed.Rows.Add(rowDispensed);
            int result = 0;
            //Ejecuto el metodo para actualizar la lista de dispensado
            try
            {
                using (DispensedElementAccess dispensedAccess = new DispensedElementAccess(this.typeDataBase))
                {
                    result = dispensedAccess.Insert(data);
                }
            }
            catch (System.Data.SqlClient.SqlException sql)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + sql.Message);
            }
            // A row count of zero or less is treated as a failed insert. Listeners are notified
            // only after the write succeeded.
            if (result > 0)
            {
                // The handler's sender is ignored, and subscribers receive only the event args.
                AddCompleted(null, new ItemEventArgs());
            }
            else
                throw new FailedInsertException(this.languageTint.FailedInsertElement);
        }
        /// <summary>
        /// Permite insertar un nuevo elemento de formula al sistema
        /// </summary>
        /// <param name="idFormula">ID de la formula</param>
        /// <param name="listComponent">Lista de componentes</param>
        /// <param name="listAmount">Lista de cantidades de cada componente</param>
        /// <param name="data">Dataset con los elementos insertados</param>
        public void Add(int idFormula, System.Collections.Generic.List<int> listComponent,
            System.Collections.Generic.List<double> listAmount, out DispensedElementData data)
        {
            data = new DispensedElementData();
            // The list overload runs no duplicate check against the database, unlike the
            // single-element Add. Negative amounts are also allowed here, while the single-element
            // Add rejects them.
            if (listComponent == null || listComponent.Count == 0)
                throw new NullComponentException(this.languageTint.ZeroNumComponentFormla);
            if (listAmount == null || listComponent.Count != listAmount.Count)
                throw new DiffComponentAndAmountException(this.languageTint.DiffComponentAndAmountFormula);
            //Agregamos el primero elemento
            System.Data.DataTable tableDispensed = data.Tables[DispensedElementData.ELEMENT_DISPENSED_TABLE];
            System.Data.DataRow rowDispensed = tableDispensed.NewRow();
            rowDispensed[DispensedElementData.FORMULA_ID_FIELD] = idFormula;
            rowDispensed[DispensedElementData.FORMULA_LINE_FIELD] = 1;
            rowDispensed[DispensedElementData.COMPONENT_ID_FIELD] = listComponent[0];
            rowDispensed[DispensedElementData.AMOUNT_FIELD] = listAmount[0];
            tableDispensed.Rows.Add(rowDispensed);
            //Agregamos los siguientes elementos
            int index;
            // Each row is stored with its sequential formula line, starting at 1 for the first
            // row.
            for (index = 1; index < listComponent.Count; index++)
            {
                //Agregamos el elemento
                rowDispensed = tableDispensed.NewRow();
                rowDispensed[DispensedElementData.FORMULA_ID_FIELD] = idFormula;
                // Nothing here checks listComponent for duplicate component IDs.
                rowDispensed[DispensedElementData.FORMULA_LINE_FIELD] = index + 1;
                rowDispensed[DispensedElementData.COMPONENT_ID_FIELD] = listComponent[index];
                rowDispensed[DispensedElementData.AMOUNT_FIELD] = listAmount[index];
                tableDispensed.Rows.Add(rowDispensed);
            }
            int result = 0;
            //Ejecuto el metodo para actualizar la lista de dispensado
            try
            {
                using (DispensedElementAccess dispensedAccess = new DispensedElementAccess(this.typeDataBase))
                {
                    result = dispensedAccess.Insert(data);
                }
            }
            catch (System.Data.SqlClient.SqlException sql)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + sql.Message);
            }
            if (result > 0)
            {
                AddCompleted(null, new ItemEventArgs());
            }
            else
                throw new FailedInsertException(this.languageTint.FailedInsertElement);
        }
        /// <summary>
        /// Permite actualizar los datos de la dispensacion en una formula
        /// </summary>
        /// <param name="formulaId">ID de la formula</param>
        /// <param name="componentId">ID del componente</param>
        /// <param name="amountDispensed">Cantidad dispensada</param>
        public void Update(int formulaId, int componentId, double amountDispensed)
        {
            //Obtenemos los datos del componente
            DispensedElementData data = new DispensedElementData();
            data = GetDispensedElementByFormulaIDAndComponentID(formulaId, componentId);
            if (data.Tables[DispensedElementData.ELEMENT_DISPENSED_TABLE].Rows.Count == 0)
                throw new FailedSearchException(this.languageTint.NullDataFormulaELement);
            // Only the first matching row is edited. If the formula holds more than one row for
            // this component, the others keep their old dispensed amount.
            System.Data.DataRow row = data.Tables[DispensedElementData.ELEMENT_DISPENSED_TABLE].Rows[0];
            // The row comes from the lookup unchanged, so this edit is what marks it modified.
            // Without the change, the access layer's Update would find nothing to write and the
            // method would throw FailedUpdateException.
            row.BeginEdit();
            row[DispensedElementData.DISPENSED_AMOUNT_FIELD] = amountDispensed;
            row.EndEdit();
            int result = 0;
            //Ejecuto el metodo para actualizar la lista
            try
            {
                using (DispensedElementAccess dispensedAccess = new DispensedElementAccess(this.typeDataBase))
                {
                    // A SqlException is wrapped as DBException with the localized text followed by
                    // the driver message. Other exception types pass through unwrapped.
                    result = dispensedAccess.Update(data);
                }
            }
            catch (System.Data.SqlClient.SqlException sql)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + sql.Message);
            }
            if (result > 0)
            {
                this.UpdateCompleted(this, new ItemEventArgs());
                return;
            }
            else
                throw new FailedUpdateException(this.languageTint.FailedUpdateElement);
        }
        /// <summary>
        /// Permite actualizar los datos de un elemento de formula dispensado
        /// </summary>
        /// <param name="data">Dataset con los datos a actualizar</param>
        public void Update(DispensedElementData data)
        {
            // The check only rejects an empty table. Whether the rows are actually marked as
            // changed is left to the access layer, and a zero result ends in
            // FailedUpdateException.
            if (data.Tables[DispensedElementData.ELEMENT_DISPENSED_TABLE].Rows.Count == 0)
                throw new NullDataException(this.languageTint.NullDataFormulaELement);
            int result = 0;
            //Ejecuto el metodo para actualizar la lista
            try
            {
                using (DispensedElementAccess dispensedAccess = new DispensedElementAccess(this.typeDataBase))
                {
                    result = dispensedAccess.Update(data);
                }
            }
            catch (System.Data.SqlClient.SqlException sql)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + sql.Message);
            }
            if (result > 0)
            {
                this.UpdateCompleted(this, new ItemEventArgs());
                return;
            }
            else
                throw new FailedUpdateException(this.languageTint.FailedUpdateElement);
        }
        /// <summary>
        /// Permite obtener los elementos de la formula para un determinado componente
        /// </summary>
        /// <param name="formulaId">ID de la formula</param>
        /// <param name="componentId">ID de componente</param>
        public DispensedElementData GetDispensedElementByFormulaIDAndComponentID(int formulaId, int componentId)
        {
            try
            {
                //Obtenemos los datos
                using (DispensedElementAccess formulaAccess = new DispensedElementAccess(this.typeDataBase))
                {
                    // The access object is disposed as soon as the result is returned, so each
                    // lookup opens and releases its own connection.
                    return formulaAccess.GetDispensedElementByFormulaIDAndComponentID(formulaId, componentId);
                }
            }
            catch (System.Data.SqlClient.SqlException sql)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + sql.Message);
            }
        }
        /// <summary>
        /// Permite obtener datos de la formula realizada que se corresponden con una llave dada
        /// </summary>
        /// <param name="keyType">Tipo de llave</param>
        /// <param name="keyValue">Ejemplo para buscar por formula: llave - ID; valor para busqueda 1</param>
        public DispensedElementData GetDispensedElementByKey(KeyOfElement keyType, string keyValue)
        {
            try
            {
                //Obtenemos los datos
                switch (keyType)
                {
                    //Buscamos por el ID de la formula
                    case KeyOfElement.ID:
                        using (DispensedElementAccess formulaAccess = new DispensedElementAccess(this.typeDataBase))
                        {
                            // The key value is handed over as a string without parsing. Matching
                            // it to a formula ID is left to the access layer.
                            return formulaAccess.GetDispensedElementByFormulaID(keyValue);
                        }
                    // ID is the only member of KeyOfElement. Any other value, for example one cast
                    // from a long, ends here as a search failure rather than an empty result.
                    default:
                        // This exception is not a SqlException, so it leaves the method unwrapped
                        // by the catch below.
                        throw new FailedSearchException(this.languageTint.FailedSearchElement);
                }
            }
            catch (System.Data.SqlClient.SqlException sql)
            {
                throw new DBException(this.languagePublic.FailedDBOperation + "\r\n " + sql.Message);
            }
        }
    }
}
