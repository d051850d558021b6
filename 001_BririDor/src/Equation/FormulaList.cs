/*
 * Collects UCFormulaEditor instances in a public list: AddToList appends in call order, duplicates
 * included, and GetFormulaCount reports how many are held.
 */
using System.Collections.Generic;
using FormulaEditor;
using System.Windows.Forms;

namespace BririDor.Equation
{
    public class FormulaList
    {
        public List<UCFormulaEditor> FormulaCollection = new List<UCFormulaEditor>();

        public void AddToList(UCFormulaEditor uc)
        {
            FormulaCollection.Add(uc);
        }

        public int GetFormulaCount()
        {
            return FormulaCollection.Count;
        }
    }
}
