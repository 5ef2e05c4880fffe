/*
 * Builds the first page of the problem sub-wizard, where the user walks the flattened survey tree
 * one level at a time. States holds the siblings shown at the current level. Next pushes the
 * selected node onto PathStack and either descends to its children or, at a leaf, builds the
 * display path and asks the owner to advance. Back pops the stack and shows the parent's level
 * again. CanBackCommand also rewrites SurveyFullPath and SurveyDescription, so these texts follow
 * each CanExecute re-query.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Microsoft.TeamFoundation.MVVM;
using NORVITRA.Controls.Common;
using NORVITRA.Application.Properties;

namespace NORVITRA.Application.Classes.Survey
{
	public class SurveyPageViewModel : NotifyPropertyChanged
	{
		/// <summary>
		/// A private copy of the flattened list; every lookup by NodeId or ParentNodeId scans it.
		/// </summary>
		private readonly List<SurveyNode> _tree;
		private readonly SurveyViewModel _mainVm;

		/// <summary>
		/// Holds (NodeId, Text) for each chosen node, with the deepest choice on top.
		/// SurveyViewModel.PrevStep pops it and DoneStep reads it.
		/// </summary>
		public Stack<Tuple<string, string>> PathStack;

        public SurveyPageViewModel(IEnumerable<SurveyNode> flattenTree, SurveyViewModel mainViewModel)
		{
			BackCommand = new RelayCommand(OnBackCommand, CanBackCommand);
			NextCommand = new RelayCommand(OnNextCommand, CanNextCommand);
			CancelCommand = new RelayCommand(OnCancelCommand);

			_tree = new List<SurveyNode>(flattenTree);
			// The page starts at the top level, the nodes with no parent. CanBack and OnBack call
			// First() on States, so at least one root node is required.
			States = new ObservableCollection<SurveyNode>(_tree.Where(node => node.ParentNodeId == null));
			_mainVm = mainViewModel;

			PathStack = new Stack<Tuple<string, string>>();
		}

	    public ICommand BackCommand { get; private set; }
	    public ICommand NextCommand { get; private set; }
	    public ICommand CancelCommand { get; private set; }

		public ObservableCollection<SurveyNode> States { get; private set; }

        /// <summary>
        /// Back is enabled only below the top level. At the top level the header and description
        /// are reset to their default texts.
        /// </summary>
        private bool CanBackCommand(object obj)
        {
            SurveyNode first = States.First();
            if ( first.ParentNodeId != null )
            {
                RefreshSurveyPath(first.ParentNodeId);
                SurveyDescription = Resources.STR_ProblemDescription_SurveyDescription_Next;
                return true;
            }
            else
            {
                SurveyFullPath = Resources.STR_ProblemDescription_SurveyHeader;
                SurveyDescription = Resources.STR_ProblemDescription_SurveyDescription;
                return false;
            }
        }

        private void RefreshSurveyPath(string parentId, bool addCurrent = false)
        {
            SurveyFullPath = string.Empty;
            // The path is built from the parent upward, each level prepended. For example, with A
            // > B and B's children shown, B gives "B / " and then A gives "A / B / ". If C is then
            // appended as current, the result is "A / B /  C /".
            GetSurveyItemName(parentId);
            if (!addCurrent)
            {
                return;
            }

            // SingleOrDefault requires at most one selected node in the level; with none, the path
            // stays as built.
            SurveyNode current = States.SingleOrDefault(s => s.IsSelected);
            if ( current != null )
            {
                SurveyFullPath = string.Format("{0} {1} /", SurveyFullPath, current.Text);
            }
        }

        private void GetSurveyItemName(string parentId)
        {
            SurveyNode node = _tree.SingleOrDefault(s => s.NodeId == parentId);
            // If an id is not found, the whole path built so far is discarded, not only that
            // segment.
            SurveyFullPath = (node != null) ? string.Format("{0} / {1}", node.Text, SurveyFullPath) : string.Empty;

            if (node != null && node.ParentNodeId != null)
            {
                GetSurveyItemName(node.ParentNodeId);
            }
        }

        private void OnBackCommand(object obj)
        {
            string parentId = States.First().ParentNodeId;
            // Single needs the parent to exist; CanBack disables Back at the top level, where the
            // parent id is null.
            SurveyNode parent = _tree.Single(node => node.NodeId == parentId);
            // The top of the stack is the parent being left, pushed when Next descended into it.
            PathStack.Pop();

            // These are the parent's siblings, or the top level when the parent has no parent. The
            // list always contains the parent itself, so it is never empty.
            var items = _tree.Where(node => node.ParentNodeId == parent.ParentNodeId).ToList();
            if (items.Any())
            {
                States.Clear();
                foreach (SurveyNode item in items)
                {
                    States.Add(item);
                }
            }
        }

		private bool CanNextCommand(object obj)
		{
			return States.Any(s => s.IsSelected);
		}

		private void OnNextCommand(object obj)
		{
			// Exactly one node in the level must be selected, or Single throws; CanNext only
			// checks that at least one is.
			SurveyNode selected = States.Single( s => s.IsSelected );

			// добавляем к пути
			PathStack.Push(new Tuple<string, string>(selected.NodeId, selected.Text));

            var items = _tree.Where(node => node.ParentNodeId == selected.NodeId).ToList();
			if (items.Any())
			{
				States.Clear();
				foreach (var item in items)
				{
					States.Add(item);
				}
			}
            else
            {
                // перешли на конечный элемент дерева
                // надо добавить его к пути, формируемому рекурсивным способом
                RefreshSurveyPath( States.First().ParentNodeId, true );

                _mainVm.NextStep();
            }
		}

        public string SurveyFullPath
        {
            get { return _surveyFullPath; }
            set { SetProperty(ref _surveyFullPath, value); }
        }

        public string SurveyDescription
        {
            get { return _surveyDescription; }
            set { SetProperty(ref _surveyDescription, value); }
        }

        private string _surveyDescription;
		private string _surveyFullPath;

		private void OnCancelCommand(object obj)
		{
			_mainVm.OnCancel();
		}
	}
}
