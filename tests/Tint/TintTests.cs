/*
 * Drives the tint business classes against real databases. Each test adds records through a
 * business class, reads them back through a key look-up, edits a row of the returned DataSet and
 * passes it to Update, then deletes the record and checks that the look-up now returns no rows.
 * AddUnit and AddComponent create the prerequisite rows, and Id turns the DataSet an Add or
 * look-up returns into its PKID. Most tests use the standard database, and a few target the
 * dispensed or customer database. Two tests step outside the business layer: one draws the can
 * picture control and one runs typed SQL through the console class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using SollaTra.Systems.PublicManager;
using SollaTra.Tint;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>
    /// The tint business classes (020) over the access layer on embedded Firebird: the databases
    /// are created from Data\SollatraSchema.sql under the test root at the first connection
    /// (unless app/Data brings them). Names are unique per test, so the order does not matter.
    /// </summary>
    public class TintTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this check runs before each one and fails
        /// early if the test root cannot be found.
        /// </summary>
        public TintTests()
        {
            Assert.NotNull(TestRoot.Path);
        }

        /// <summary>
        /// Shorthand for the database most tests work on.
        /// </summary>
        static readonly DataBaseType Std = DataBaseType.Standard;

        /// <summary>
        /// Reads PKID from the first row of the first table, so it needs an Add or look-up that
        /// returned at least one row, and it throws on an empty result.
        /// </summary>
        static int Id(DataSet data)
        {
            return (int)data.Tables[0].Rows[0]["PKID"];
        }

        /// <summary>
        /// The arguments after the name are fixed, so the name is the only thing that tells one
        /// test's unit from another's.
        /// </summary>
        static int AddUnit(DataBaseType db, string name)
        {
            UnitData unit;
            new UnitBusiness(db).Add(name, 2, 1.0, 0, out unit);
            return Id(unit);
        }

        /// <summary>
        /// The name is built from the code, so "U-c1" becomes "U-c1 name", and only the code and
        /// rgb vary between calls.
        /// </summary>
        static int AddComponent(DataBaseType db, string code, int rgb)
        {
            ComponentData component;
            new ComponentBusiness(db).Add(code, code + " name", 1, 1.2, 10, rgb, 0, 0, 0, 0, 0, 0, 0, 0, 0, "G", "", out component);
            return Id(component);
        }

        [Fact]
        public void UnitsAreAddedUpdatedAndDeletedOnlyWhenUnused()
        {
            UnitBusiness units = new UnitBusiness(Std);
            int id = AddUnit(Std, "U-litre");
            UnitData data = units.GetUnitByKey(UnitBusiness.KeyOfUnit.ID, id.ToString());
            Assert.Equal("U-litre", data.Tables[UnitData.UNIT_TABLE].Rows[0][UnitData.NAME_FIELD]);

            // Edits the ratio in the DataSet the look-up returned, and Update writes the change
            // back, which the re-read by name then confirms.
            data.Tables[UnitData.UNIT_TABLE].Rows[0][UnitData.RATIO_FIELD] = 1000.0;
            units.Update(data);
            Assert.Equal(1000.0, units.GetUnitByKey(UnitBusiness.KeyOfUnit.NAME, "U-litre").Tables[0].Rows[0][UnitData.RATIO_FIELD]);

            // A unit renamed in the dispensed database is renamed in its standard copy too.
            AddUnit(Std, "U-gal");
            // The same name is added to both databases, so the rename below has a standard row to
            // follow.
            int renamed = AddUnit(DataBaseType.Dispensed, "U-gal");
            UnitData dispensed = new UnitBusiness(DataBaseType.Dispensed).GetUnitByKey(UnitBusiness.KeyOfUnit.ID, renamed.ToString());
            dispensed.Tables[UnitData.UNIT_TABLE].Rows[0][UnitData.NAME_FIELD] = "U-gallon";
            new UnitBusiness(DataBaseType.Dispensed).Update(dispensed);
            // Exactly one standard row must carry the new name after the dispensed update.
            Assert.Equal(1, units.GetUnitByKey(UnitBusiness.KeyOfUnit.NAME, "U-gallon").Tables[0].Rows.Count);

            CanData can;
            // A can that uses the unit blocks its deletion, and the can is removed again so that
            // the next block tests the formula blocker on its own.
            new CanBusiness(Std).Add("U-can", 1, id, out can);
            Assert.Throws<UnitForbidedDeleteForCanException>(() => units.Del(data));
            new CanBusiness(Std).Del(can);

            List<int> components = new List<int> { AddComponent(Std, "U-c1", 1), AddComponent(Std, "U-c2", 2) };
            StandFormulaData formula;
            // The unit id sits among the formula arguments, and the component and amount lists run
            // in parallel: the first component gets 1 and the second gets 2.
            new StandFormulaBusiness(Std).Add(9001, 0, 0, 0, 0, 0, 1, id, 0, DateTime.Now, 0, "", components, new List<double> { 1, 2 }, out formula);
            Assert.Throws<UnitForbidedDeleteForStandFormulaException>(() => units.Del(data));
            new StandFormulaBusiness(Std).DeleteById(formula);

            // With both users gone, the delete goes through and the id look-up finds nothing.
            units.Del(data);
            Assert.Equal(0, units.GetUnitByKey(UnitBusiness.KeyOfUnit.ID, id.ToString()).Tables[0].Rows.Count);
        }

        [Fact]
        public void CansAreKeptAndLookedUpWithTheirUnitName()
        {
            CanBusiness cans = new CanBusiness(Std);
            int unit = AddUnit(Std, "C-ml");
            CanData can;
            // The padded name is stored trimmed, as the look-up below shows with "C-1L".
            cans.Add("  C-1L ", 1.5, unit, out can);

            // The size and the unit id are both passed as strings to the two-key look-up.
            CanData found = cans.GetCanByKeys(CanBusiness.KeyOfCan.SIZE_UNIT, "1.5", unit.ToString());
            Assert.Equal("C-1L", found.Tables[CanData.CAN_TABLE].Rows[0][CanData.NAME_FIELD]);
            // The can row also carries the name of its unit, taken from the unit table.
            Assert.Equal("C-ml", found.Tables[CanData.CAN_TABLE].Rows[0][CanData.UNIT_NAME_FIELD]);

            found.Tables[CanData.CAN_TABLE].Rows[0][CanData.NAME_FIELD] = "C-1.5L";
            cans.Update(found);
            CanData renamed = cans.GetCanByKey(CanBusiness.KeyOfCan.NAME, "C-1.5L");
            // Renaming through Update keeps the same PKID.
            Assert.Equal(Id(can), Id(renamed));
            renamed.Tables[CanData.CAN_TABLE].Rows[0][CanData.SIZE_FIELD] = 2.0;
            cans.Update(renamed);
            Assert.Equal(2.0, cans.GetCanByKey(CanBusiness.KeyOfCan.NAME, "C-1.5L").Tables[CanData.CAN_TABLE].Rows[0][CanData.SIZE_FIELD]);

            cans.Del(renamed);
            Assert.Equal(0, cans.GetCanByKey(CanBusiness.KeyOfCan.ID, Id(can).ToString()).Tables[0].Rows.Count);
        }

        [Fact]
        public void CanRulesRefuseEmptyNameZeroSizeAndDuplicates()
        {
            CanBusiness cans = new CanBusiness(Std);
            int unit = AddUnit(Std, "E-ml");
            CanData can;
            // A name of only spaces counts as empty.
            Assert.Throws<NullNameException>(() => cans.Add("  ", 1, unit, out can));
            Assert.Throws<CanZeroSizeException>(() => cans.Add("E-can", 0, unit, out can));
            cans.Add("E-can", 2, unit, out can);
            // A duplicate name is refused even with a different size.
            Assert.Throws<ExistNameException>(() => cans.Add("E-can", 3, unit, out can));
            // The variable still shows the first can with size 2 after the refused Add.
            Assert.Equal(2.0, can.Tables[CanData.CAN_TABLE].Rows[0][CanData.SIZE_FIELD]);
            // Unit names are unique as well, because E-ml was already added above.
            Assert.Throws<ExistNameException>(() => new UnitBusiness(Std).Add("E-ml", 2, 1, 0, out UnitData u));
        }

        [Fact]
        public void CanPreFillsAreKeptPerComponentAndCan()
        {
            CanPreFillBusiness prefills = new CanPreFillBusiness(Std);
            int component = AddComponent(Std, "P-base", 0);
            CanData can;
            new CanBusiness(Std).Add("P-can", 4, AddUnit(Std, "P-ml"), out can);
            CanPreFillData data;
            // Stores a prefill with barcode "P-0001" for one component and one can.
            prefills.Add(3.5, 80, 0.5, "P-0001", component, Id(can), out data);
            // A second prefill for the same component and can is refused even with a new barcode,
            // so that pair is unique.
            Assert.Throws<CanPreFillExistException>(() => prefills.Add(1, 50, 0, "P-0002", component, Id(can), out data));

            // Finds the prefill by component code and can name, and the row carries the can name.
            CanPreFillData found = prefills.GetCanPreFillByKeys(CanPreFillBusiness.KeyOfCanPreFill.COMPONENTCODE_CANNAME, "P-base", "P-can");
            Assert.Equal("P-0001", found.Tables[0].Rows[0][CanPreFillData.BARCODE_FIELD]);
            Assert.Equal("P-can", found.Tables[0].Rows[0][CanPreFillData.CAN_NAME_FIELD]);

            found.Tables[0].Rows[0][CanPreFillData.PERCENT_FIELD] = 90.0;
            prefills.Update(found);
            // The NAME key matches the barcode.
            Assert.Equal(90.0, prefills.GetCanPreFillByKey(CanPreFillBusiness.KeyOfCanPreFill.NAME, "P-0001").Tables[0].Rows[0][CanPreFillData.PERCENT_FIELD]);

            prefills.Del(found);
            // After deletion, the look-up by component id and can id returns no rows.
            Assert.Equal(0, prefills.GetCanPreFillByKeys(CanPreFillBusiness.KeyOfCanPreFill.COMPONENT_CAN, component.ToString(), Id(can).ToString()).Tables[0].Rows.Count);
        }

        [Fact]
        public void ComponentsAreKeptAndFoundByCodeAndKind()
        {
            ComponentBusiness components = new ComponentBusiness(Std);
            int id = AddComponent(Std, "K-red", 255);
            ComponentData data;
            // A second component with an existing code is refused, whatever its other values.
            Assert.Throws<ExistCodeException>(() => components.Add("K-red", "other", 1, 1, 1, 0, 0, 3, 0, 0, 0, 0, 0, 0, 0, "", "", out data));

            // The helper's component is found with kind "0", passed as a string.
            ComponentData found = components.GetComponentByKeys(ComponentBusiness.KeyOfComponent.CODE_KIND, "K-red", "0");
            Assert.Equal(id, Id(found));
            // The KIND look-up can return many components, so Select narrows it to this id and
            // Single requires exactly one match.
            Assert.Single(components.GetComponentByKey(ComponentBusiness.KeyOfComponent.KIND, "0").Tables[0].Select("PKID = " + id));

            found.Tables[0].Rows[0][ComponentData.DENSITY_FIELD] = 1.5;
            components.Update(found);
            Assert.Equal(1.5, components.GetComponentByKey(ComponentBusiness.KeyOfComponent.ID, id.ToString()).Tables[0].Rows[0][ComponentData.DENSITY_FIELD]);

            // Delete returns the number of rows it removed.
            Assert.Equal(1, components.Delete(found));
            Assert.Equal(0, components.GetComponentByKey(ComponentBusiness.KeyOfComponent.ID, id.ToString()).Tables[0].Rows.Count);
        }

        [Fact]
        public void CustomersAreKeptAndFoundByTheirOrderTime()
        {
            CustomerBusiness customers = new CustomerBusiness(Std);
            CustomerData data;
            // The name is padded, and the next line's unpadded duplicate is still refused, so
            // names are compared after trimming.
            customers.Add(" R-Shop ", "Town", "1000", 5, "123", "Street 1", "", out data);
            Assert.Throws<ExistNameException>(() => customers.Add("R-Shop", "", "", 0, "", "", "", out data));
            // A discount of 101 is refused, while 5 was accepted above.
            Assert.Throws<CustomerInvalidDiscountException>(() => customers.Add("R-Other", "", "", 101, "", "", "", out data));

            CustomerData found = customers.GetCustomerByKey(CustomerBusiness.KeyOfCustomer.NAME, "R-Shop");
            found.Tables[0].Rows[0][CustomerData.CITY_FIELD] = "City";
            customers.Update(found);
            Assert.Equal("City", customers.GetCustomerByKey(CustomerBusiness.KeyOfCustomer.ID, Id(found).ToString()).Tables[0].Rows[0][CustomerData.CITY_FIELD]);

            // the SQL console works on the FireBird connection, the standard database here
            new SQLAdvancedManageBusiness().Sql = "INSERT INTO orders (ORDER_NUMBER, ORDER_DATE, CUSTOMER_ID) VALUES ('R-1', '2030-05-01 10:00:00', " + Id(found) + ")";
            // Setting Sql above ran the insert at once. The window that starts on the order's day
            // finds the customer, and the window for the following day does not.
            Assert.Equal(1, customers.GetCustomerByOrderTime(new DateTime(2030, 5, 1), new DateTime(2030, 5, 2)).Tables[0].Rows.Count);
            Assert.Equal(0, customers.GetCustomerByOrderTime(new DateTime(2030, 5, 2), new DateTime(2030, 5, 3)).Tables[0].Rows.Count);

            customers.Del(found);
            Assert.Equal(0, customers.GetCustomerByKey(CustomerBusiness.KeyOfCustomer.NAME, "R-Shop").Tables[0].Rows.Count);
        }

        [Fact]
        public void StandardFormulasKeepTheirLinesAndLinkColoursProductsAndSystems()
        {
            ColorData color;
            new ColorBusiness(Std).Add("S-101", "S-Sky", out color);
            Assert.Throws<ExistCodeException>(() => new ColorBusiness(Std).Add("S-101", "S-Other", out color));
            ProductData product;
            new ProductBusiness(Std).Add("S-P", "S-Matt", out product);
            SystemData system;
            new SystemBusiness(Std).Add("S-S", "S-Deco", out system);
            int unit = AddUnit(Std, "S-L");
            List<int> components = new List<int> { AddComponent(Std, "S-c1", 1), AddComponent(Std, "S-c2", 2) };

            StandFormulaBusiness formulas = new StandFormulaBusiness(Std);
            StandFormulaData max = formulas.GetFormulaByRecipeIdMax();
            // The next recipe id is the current maximum plus one, or 1 when there are no formulas,
            // so a maximum of 41 gives 42.
            int recipe = max.Tables[0].Rows.Count == 0 ? 1 : (int)max.Tables[0].Rows[0][StandFormulaData.RECIPE_ID_FIELD] + 1;
            DateTime time = new DateTime(2030, 1, 2, 3, 4, 5);
            StandFormulaData data;
            formulas.Add(recipe, Id(system), Id(product), Id(color), 1, 0, 1, unit, 0, time, 7, "n", components, new List<double> { 0.5, 0.25 }, out data);
            // The same system, product, colour and time under a new recipe id is refused, so the
            // duplicate check does not depend on the recipe id.
            Assert.Throws<ExistFormulaNowException>(() =>
                formulas.Add(recipe + 1, Id(system), Id(product), Id(color), 1, 0, 1, unit, 0, time, 7, "n", components, new List<double> { 1, 1 }, out data));

            // The maximum is still this recipe, so the refused Add stored nothing.
            Assert.Equal(recipe, formulas.GetFormulaByRecipeIdMax().Tables[0].Rows[0][StandFormulaData.RECIPE_ID_FIELD]);
            // The NAMES key takes the system name, the product name and the colour code, in that
            // order.
            StandFormulaData found = formulas.GetFormulaByKeys(StandFormulaBusiness.KeyOfFormula.NAMES, "S-Deco", "S-Matt", "S-101");
            DataRow head = found.Tables[StandFormulaData.FORMULA_TABLE].Rows[0];
            Assert.Equal("S-Sky", head[StandFormulaData.COLOR_NAME_FIELD]);
            Assert.Equal("S-L", head[StandFormulaData.BASE_UNIT_NAME_FIELD]);
            Assert.Equal("1", head[StandFormulaData.COLORCRAD_FIELD]);
            // The formula's lines are reached through the DataRelation, and their order follows
            // the component list given to Add.
            DataRow[] lines = head.GetChildRows(StandFormulaData.RELATION_FORMULA);
            Assert.Equal(2, lines.Length);
            Assert.Equal("S-c2", lines[1][StandFormulaData.COMPONENT_CODE_FIELD]);

            // Changing a child line and updating the head writes the line too, and the re-read by
            // id shows the new amount on the second element.
            lines[1][StandFormulaData.AMOUNT_FIELD] = 0.75;
            formulas.Update(found);
            Assert.Equal(0.75, formulas.GetFormulaByKey(StandFormulaBusiness.KeyOfFormula.ID, Id(found).ToString())
                .Tables[StandFormulaData.ELEMENT_TABLE].Rows[1][StandFormulaData.AMOUNT_FIELD]);

            // The formula links colour, product and system, so each one can be found through the
            // other two.
            Assert.Equal("S-101", new ColorBusiness(Std).GetColorByKey(ColorBusiness.KeyOfColor.SYSTEM_PRODUCT, "S-Deco", "S-Matt").Tables[0].Rows[0][ColorData.CODE_FIELD]);
            Assert.Equal(Id(product), Id(new ProductBusiness(Std).GetProductByKey(ProductBusiness.KeyOfProduct.SYSTEM_COLOR, "S-Deco", "S-101")));
            Assert.Equal(Id(system), Id(new SystemBusiness(Std).GetSystemByKeys(SystemBusiness.KeyOfSystem.PROD_COLOR, "S-Matt", "S-101")));

            StandElementData element;
            // A line with a zero amount is refused when it is added directly as well.
            Assert.Throws<ZeroBaseAmountException>(() => new StandElementBusiness(Std).Add(Id(found), 3, AddComponent(Std, "S-c3", 3), 0, out element));

            // Deleting the formula also leaves no element rows for the later look-up.
            formulas.DeleteById(found);
            Assert.Equal(0, formulas.GetFormulaByKey(StandFormulaBusiness.KeyOfFormula.ID, Id(found).ToString()).Tables[0].Rows.Count);
            Assert.Equal(0, new StandElementBusiness(Std).GetStandElementByKey(StandElementBusiness.KeyOfElement.ID, recipe.ToString()).Tables[0].Rows.Count);
        }

        [Fact]
        public void ColoursProductsAndSystemsAreUpdated()
        {
            ColorData color;
            new ColorBusiness(Std).Add("V-1", "V-Red", out color);
            // Edits the DataSet that Add returned directly, without reading it back first.
            color.Tables[0].Rows[0][ColorData.NAME_FIELD] = "V-Rose";
            new ColorBusiness(Std).Update(color);
            Assert.Equal("V-Rose", new ColorBusiness(Std).GetColorByKey(ColorBusiness.KeyOfColor.CODE, "V-1").Tables[0].Rows[0][ColorData.NAME_FIELD]);

            ProductData product;
            new ProductBusiness(Std).Add("V-P", "V-Gloss", out product);
            // Changing the code keeps the PKID, so the product is found by its new code.
            product.Tables[0].Rows[0][ProductData.CODE_FIELD] = "V-P2";
            new ProductBusiness(Std).Update(product);
            Assert.Equal(Id(product), Id(new ProductBusiness(Std).GetProductByKey(ProductBusiness.KeyOfProduct.CODE, "V-P2")));

            SystemData system;
            new SystemBusiness(Std).Add("V-S", "V-Auto", out system);
            system.Tables[0].Rows[0][SystemData.NAME_FIELD] = "V-Car";
            new SystemBusiness(Std).Update(system);
            // Renaming a system leaves its code unchanged.
            Assert.Equal("V-S", new SystemBusiness(Std).GetSystemByKey(SystemBusiness.KeyOfSystem.NAME, "V-Car").Tables[0].Rows[0][SystemData.CODE_FIELD]);
        }

        [Fact]
        public void CustomerFormulasAreWrittenWithTheirLines()
        {
            // Every prerequisite is created in the customer database, where the formula is stored.
            DataBaseType db = DataBaseType.Customer;
            CustomerData customer;
            new CustomerBusiness(db).Add("F-Shop", "", "", 0, "", "", "", out customer);
            ColorData color;
            new ColorBusiness(db).Add("F-7", "F-Green", out color);
            ProductData product;
            new ProductBusiness(db).Add("F-P", "F-Wall", out product);
            int unit = AddUnit(db, "F-L");
            List<int> components = new List<int> { AddComponent(db, "F-c1", 1), AddComponent(db, "F-c2", 2), AddComponent(db, "F-c3", 3) };

            CustomerFormulaBusiness formulas = new CustomerFormulaBusiness(db);
            CustomerFormulaData data;
            // Three components with amounts 1, 2 and 3, given in parallel lists.
            formulas.Add(Id(customer), Id(product), Id(color), 0, 0, 2.5, unit, 0, DateTime.Now, -1, "", 9.5, components, new List<double> { 1, 2, 3 }, out data);

            // The IDS key takes the customer, product and colour ids as strings.
            CustomerFormulaData found = formulas.GetFormulaByKeys(CustomerFormulaBusiness.KeyOfFormula.IDS, Id(customer).ToString(), Id(product).ToString(), Id(color).ToString());
            DataRow head = found.Tables[CustomerFormulaData.FORMULA_TABLE].Rows[0];
            Assert.Equal(Id(data), head[CustomerFormulaData.PKID_FIELD]);
            Assert.Equal("F-Shop", head[CustomerFormulaData.CUSTOMER_NAME_FIELD]);
            Assert.Equal(0, head[CustomerFormulaData.RGB_FIELD]);
            DataRow[] lines = head.GetChildRows(CustomerFormulaData.RELATION_FORMULA);
            Assert.Equal(new object[] { "F-c1", "F-c2", "F-c3" }, Array.ConvertAll(lines, l => l[CustomerFormulaData.COMPONENT_CODE_FIELD]));

            head[CustomerFormulaData.NOTE_FIELD] = "changed";
            // Deleting a child row and then updating removes that line from the database, which
            // leaves two of the three.
            lines[0].Delete();
            formulas.Update(found);
            CustomerFormulaData again = formulas.GetFormulaByKey(CustomerFormulaBusiness.KeyOfFormula.ID, Id(data).ToString());
            Assert.Equal("changed", again.Tables[0].Rows[0][CustomerFormulaData.NOTE_FIELD]);
            Assert.Equal(2, again.Tables[CustomerFormulaData.ELEMENT_TABLE].Rows.Count);

            // Delete takes the colour code, the customer name and the product name, an order that
            // differs from the NAMES key below.
            formulas.Delete("F-7", "F-Shop", "F-Wall");
            Assert.Equal(0, formulas.GetFormulaByKeys(CustomerFormulaBusiness.KeyOfFormula.NAMES, "F-Shop", "F-Wall", "F-7").Tables[0].Rows.Count);
            // Deleting a formula that is already gone throws instead of doing nothing.
            Assert.Throws<FailedDeleteException>(() => formulas.Delete("F-7", "F-Shop", "F-Wall"));
        }

        [Fact]
        public void DispensedFormulasAndLinesRecordTheDispensedAmountsAndUploadTag()
        {
            DataBaseType db = DataBaseType.Dispensed;
            DispensedFormulaBusiness formulas = new DispensedFormulaBusiness(db);
            DateTime dispensed = new DateTime(2031, 3, 4, 12, 0, 0);
            DispensedFormulaData data;
            // The first five numbers come back later as the ids of the IDS key.
            formulas.Add(1, 2, 3, 4, 5, 0, 1, 1, 0, 0, dispensed, dispensed, 0, 0, "D-note", 12, out data);
            int id = Id(data);

            DispensedElementBusiness elements = new DispensedElementBusiness(db);
            DispensedElementData lines;
            // Adds two lines at once from parallel component and amount lists.
            elements.Add(id, new List<int> { 11, 12 }, new List<double> { 0.4, 0.6 }, out lines);
            // The single-line Add refuses a zero amount.
            Assert.Throws<ZeroBaseAmountException>(() => elements.Add(id, 3, 13, 0, out lines));
            // Updates the amount of component 12 on this formula.
            elements.Update(id, 12, 0.59);

            // Besides the five ids, the IDS key takes a start and an end time as strings, here the
            // whole dispensing day.
            DispensedFormulaData found = formulas.GetFormulaByKeys(DispensedFormulaBusiness.KeyOfFormula.IDS, "1", "2", "3", "4", "5",
                "2031-03-04 00:00:00", "2031-03-05 00:00:00");
            Assert.Equal(id, Id(found));
            Assert.Equal("D-note", found.Tables[0].Rows[0][DispensedFormulaData.NOTE_FIELD]);
            // The updated amount shows on the dispensed amount field of the line for component 12.
            DataRow[] rows = found.Tables[DispensedFormulaData.ELEMENT_TABLE].Select("COMPONENT_ID = 12");
            Assert.Equal(0.59, rows[0][DispensedFormulaData.AMOUNT_DISPENSED_FIELD]);

            // Marks the day's dispensed formulas as uploaded.
            formulas.UpdateDispensedFormulaUploadStatus(1, new DateTime(2031, 3, 4), new DateTime(2031, 3, 5));
            // The following day's window, which holds no formula from this test, throws
            // DBException.
            Assert.Throws<DBException>(() => formulas.UpdateDispensedFormulaUploadStatus(1, new DateTime(2031, 3, 5), new DateTime(2031, 3, 6)));

            formulas.DeleteById(found);
            Assert.Equal(0, elements.GetDispensedElementByKey(DispensedElementBusiness.KeyOfElement.ID, id.ToString()).Tables[0].Rows.Count);
        }

        [Fact]
        public void MaintenanceClearsOneTableOrTheWholeDatabase()
        {
            DataBaseType db = DataBaseType.Dispensed;
            AddUnit(db, "M-ml");
            AddComponent(db, "M-c", 0);
            DataBaseBusiness maintenance = new DataBaseBusiness(db);
            // Clearing the unit table empties units but leaves components in place.
            maintenance.DeleteTable(DataBaseBusiness.NameOfTable.UNIT);
            Assert.Equal(0, new UnitBusiness(db).GetUnits().Tables[0].Rows.Count);
            Assert.NotEqual(0, new ComponentBusiness(db).GetComponents().Tables[0].Rows.Count);

            // Clearing the whole database empties components too.
            maintenance.DeleteDataBase();
            Assert.Equal(0, new ComponentBusiness(db).GetComponents().Tables[0].Rows.Count);
        }

        [Fact]
        public void CanPictureWrapsANameALittleLongerThanALine()
        {
            // Tries sixteen widths from 30 to 120, and the test passes when drawing at every width
            // raises no exception.
            for (int width = 30; width <= 120; width += 6)
            {
                using (Onetub tub = new Onetub())
                using (Bitmap bitmap = new Bitmap(width, 160))
                {
                    tub.Size = new Size(width, 160);
                    // A name with several words, so the picture has to wrap it across lines.
                    tub.Mytext = "Oxide Red Yellow 105";
                    tub.DrawToBitmap(bitmap, new Rectangle(0, 0, width, 160));
                }
            }
        }

        [Fact]
        public void SqlConsoleRunsStatementsAsTypedAndEachSelectStandsAlone()
        {
            int unit = AddUnit(Std, "Q-ML");
            SQLAdvancedManageBusiness console = new SQLAdvancedManageBusiness();
            // Setting Sql runs the statement at once, so both writes are in place before the
            // look-up.
            console.Sql = "update units set unit_ratio = 3 where unit_name = 'Q-ML'";
            console.Sql = "insert into units (UNIT_NAME, UNIT_TYPE) values ('Q-Gallon', 0)";
            // the literal keeps its case, so 020's look-up by exact name finds it
            Assert.Equal(1, new UnitBusiness(Std).GetUnitByKey(UnitBusiness.KeyOfUnit.NAME, "Q-Gallon").Tables[0].Rows.Count);

            // A select leaves its result in DataResult, with column names in upper case although
            // they were typed in lower case.
            console.Sql = "select unit_name, unit_ratio from units where pkid = " + unit;
            // The ratio of 3 comes from the update statement above.
            Assert.Equal(3.0, console.DataResult.Tables[0].Rows[0]["UNIT_RATIO"]);
            // Leading spaces and mixed case still run as a query, and DataResult then holds only
            // this select's single table and column.
            console.Sql = "  Select unit_name from units where unit_name = 'Q-Gallon'";
            DataTable result = (DataTable)Assert.Single(console.DataResult.Tables);
            Assert.Equal("UNIT_NAME", ((DataColumn)Assert.Single(result.Columns)).ColumnName);
            Assert.Equal("Q-Gallon", Assert.Single(result.Rows.Cast<DataRow>())["UNIT_NAME"]);

            // A failing statement closes its connection: the database has as many attachments after it.
            console.Sql = "select count(*) from mon$attachments";
            // Records the attachment count before the failing statements.
            object attachments = console.DataResult.Tables[0].Rows[0][0];
            // A misspelled keyword and an unknown column both raise SQLException with code 9002.
            Assert.Equal(9002L, Assert.Throws<SQLException>(() => console.Sql = "selec unit_name from units").Code);
            Assert.Equal(9002L, Assert.Throws<SQLException>(() => console.Sql = "select nothing from units").Code);
            console.Sql = "select count(*) from mon$attachments";
            // The count is unchanged after the two failures.
            Assert.Equal(attachments, console.DataResult.Tables[0].Rows[0][0]);
        }
    }
}
