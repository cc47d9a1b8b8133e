/*
 * Tags a type with a table name and the set of query kinds allowed on it, fixed at construction.
 */
using System;

namespace BRITEVEX.Core
{
	[AttributeUsage(AttributeTargets.All)]
	public class DBTableAttribute : Attribute
	{
		public DBTableAttribute(string tableName, DBQueryType allowedQueries)
		{
			TableName = tableName;
			AllowedQueries = allowedQueries;
		}

		public string TableName { get; private set; }

		public DBQueryType AllowedQueries { get; private set; }
	}
}
