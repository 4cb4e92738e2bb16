using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

namespace AtDataModel
{
    /// <summary>
    /// Управляет узлом в дереве. Страницей , состоящей из групп, каждая группа состоит из параметров и их значений
    /// </summary>
    public partial class Page : ObservableObject
    {
        public PageDataBase Data { get; set; }

        /// <summary>
        /// Загрузить значения параметров
        /// </summary>
        /// <param name="keyValueStore"></param>
        public virtual void Load(IKeyValueStore keyValueStore)
        {

        }

        /// <summary>
        /// Сохранить значения параметров
        /// </summary>
        /// <param name="keyValueStore"></param>
        public virtual void Save(IKeyValueStore keyValueStore)
        {

        }

        /// <summary>
        /// Обменяться со счетчиком данными
        /// </summary>
        /// <param name="context">Способ соединения со счетчиком</param>
        /// <param name="cancellation">Таймаут и отмена исполнения</param>
        /// <returns></returns>
        public virtual Task Exchange(PageExchangeContext context, CancellationToken cancellation)
        {
            // The base page completes at once and never contacts the meter.
            return Task.CompletedTask;
        }

        public List<Group> Groups { get; set; } = new();

        public ObservableCollection<AtCommand> Commands = new();

        /// <summary>
        /// Запрет редактирования/кнопку сохранения
        /// </summary>
        public bool Editable { get; set; } = true;

		/// <summary>
		/// Развернуть все уровни групп на странице
		/// </summary>
		[ObservableProperty]
		public bool _ExpandAll = true;
		/// <summary>
		/// The generated setter calls this only on an actual change, so the initial true from the
		/// field initializer never runs the loop.
		/// </summary>
		partial void OnExpandAllChanged(bool value)
		{
			ExpandedForGroupsSet(value);
		}
		/// <summary>
		/// Sets Expanded on every group of the page. A null Groups list leaves the page unchanged.
		/// </summary>
		public void ExpandedForGroupsSet(bool val)
		{
			if (Groups is null)
				return;
			foreach (var grpChild in Groups)
			{
				grpChild.Expanded = val;
			}
		}
	}
}
