/*
 * Enumerations naming parameter data types and database kinds, each with a fixed numeric value
 * starting at zero.
 */
using System;

namespace BririDor.CMS
{
    #region Parameters Enumeration

    public enum ParameterType {
        Integer = 0,
        Char = 1,
        VarChar = 2
    }

    #endregion
     #region Database Enumeration

    public enum DatabaseType {
        OleDb = 0,
        SQLServer = 1,
        MySQL = 2
    }


    #endregion
}
