/*
 * Resolves a URN naming a server, database and table into an SMO Table through a Server instance,
 * then prints that table's row count, doing the lookup twice.
 */
using System;

using Microsoft.SqlServer.Management.Smo;

namespace ObjFromUrn
{
    class Program
    {
        static void Main(string[] args)
        {
            Microsoft.SqlServer.Management.Smo.Urn myUrn1=new Urn("urn:foo:Server[@Name='dbhost.example']/Database[@Name='pubs']/Table[@Name='Authors']");
            Microsoft.SqlServer.Management.Smo.Urn myUrn2=new Urn("urn:foo:Server[@Name='dbhost.example']/Database[@Name='scratch']/Table[@Name='My%20Table']");
            Microsoft.SqlServer.Management.Smo.Server myServer=new Server("dbhost.example");

            // GetSmoObject returns a general SMO object, so this cast works only when the URN ends
            // in a Table segment; any other type throws InvalidCastException.
            Microsoft.SqlServer.Management.Smo.Table myTable1=(Table) myServer.GetSmoObject( myUrn1);

            System.Console.WriteLine(myTable1.RowCount);
            
            Microsoft.SqlServer.Management.Smo.Table thisTable= (Table) myServer.GetSmoObject(myUrn1);
            System.Console.WriteLine(thisTable.RowCount);
        }
    }
}
