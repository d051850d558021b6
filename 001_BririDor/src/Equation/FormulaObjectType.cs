/*
 * Marks whether a formula element is normal, raised, lowered or both.
 */
namespace BririDor.Equation {
    public enum FormulaObjectType {
        Normal = 0,
        SuperScript = 1,
        SubScript=2,
        SuperSub=3
        
    }
}
