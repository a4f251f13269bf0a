/*
 * Plain data shapes for a target database layout: a schema holds tables, each with named, typed
 * columns plus index and foreign-key entries kept as strings.
 */
using System;
using System.Collections.Generic;

namespace VarAC
{
	internal class DesiredSchema
	{
		public List<DesiredTable> Tables { get; set; }
	}

	internal class DesiredTable
	{
		public string Name { get; set; }
		public List<DesiredColumn> Columns { get; set; }
		public List<string> Indexes { get; set; }
		public List<string> ForeignKeys { get; set; }
	}

	internal class DesiredColumn
	{
		public string Name { get; set; }
		public string Type { get; set; }
	}
}
