using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace AtDataModel
{
	public partial class Group : ObservableObject
	{
		public bool Editable { get; set; } = true;
		/// <summary>
		/// Группировка таблицы выполняется с добавлением заглавного названия
		/// </summary>
		[ObservableProperty]
		public string _Caption = "";
		/// <summary>
		/// Видимость группы
		/// </summary>
		[ObservableProperty]
		public bool _Visible = true;
		/// <summary>
		/// Отображать таблицу с названием группы
		/// </summary>
		[ObservableProperty]
		public bool _ShowTitle = true;
		/// <summary>
		/// Отображать заголовки таблицы при режиме группировки
		/// </summary>
		public bool ShowTable { get; set; } = true;
		/// <summary>
		/// Развернуть содержимое группы параметров
		/// </summary>
		[ObservableProperty]
		public bool _Expanded = true;
        /// <summary>
        /// Параметры группы
        /// </summary>
        [ObservableProperty]
		public ObservableCollection<Parameter> _parameters = new();
		[ObservableProperty]
		private bool _CheckAll;
		public bool CheckAllChangedPrevent;

		public bool CheckBoxShow = true;
		/// <summary>
		/// This handler is skipped while a parameter sets CheckAll only to mirror the group's
		/// state. Each parameter's own State handler is muted during the assignment, so a bulk
		/// check does not recompute CheckAll once per parameter.
		/// </summary>
		partial void OnCheckAllChanged(bool value)
		{
			if (CheckAllChangedPrevent)
				return;
			foreach (var par in Parameters)
			{
				par.StateStateChangedPrevent = true;
				if (value)
				{
					par.State = ParStates.Checked;
				}
				else
				{
					par.State = ParStates.Unchecked;
				}
				par.StateStateChangedPrevent = false;
			}
		}

		/// <summary>
		/// With this set, checking or unchecking one parameter sets CheckAll for the whole group.
		/// </summary>
		public bool ParametersGrouping;
		public List<string> ParValueCaptions { get; set; }
	}
}
