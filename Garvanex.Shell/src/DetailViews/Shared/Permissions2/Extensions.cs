/*
 * Extension methods that keep two kinds of permission index keyed by resource id. The first is a
 * flat map from resource id to a sorted set of permissions. The second is a nested map from
 * resource id to verb, then parent id, then relation, down to a set of root ids. Add methods
 * create missing levels on demand. Remove methods prune each level that becomes empty, so while
 * every change goes through these methods, a present key means at least one entry beneath it.
 * PermissionComparer gives the flat sets their order and their notion of a duplicate.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions2 {
    using CentralServer;
    using Garvanex.Controls;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class Extensions2 {
        public static bool AddPermission(this IDictionary<int, ISet<Permission>> permissions, Permission permission) {
            ISet<Permission> set;
            if (!permissions.TryGetValue(permission.ResourceId, out set)) {
                // The set uses PermissionComparer for equality as well as order, so two
                // permissions with the same resource, recipient and verb count as one entry.
                set = new SortedSet<Permission>(PermissionComparer.Default);
                permissions.Add(permission.ResourceId, set);
            }
            // Returns false when a comparer-equal permission is already stored.
            return set.Add(permission);
        }

        public static bool RemovePermission(this IDictionary<int, ISet<Permission>> permissions, Permission permission) {
            ISet<Permission> set;
            if (!permissions.TryGetValue(permission.ResourceId, out set)) {
                return false;
            }
            var changed = set.Remove(permission);
            // Pruning checks the count whether or not the removal changed anything, so no empty
            // set is left under a resource key.
            if (set.Count == 0) {
                permissions.Remove(permission.ResourceId);
            }
            return changed;
        }

        public static bool ContainsPermission(this IDictionary<int, ISet<Permission>> permissions, Permission permission) {
            ISet<Permission> set;
            // A missing resource key short-circuits to false without touching any set.
            return permissions.TryGetValue(permission.ResourceId, out set) 
                && set.Contains(permission);
        }

        public static bool SequenceEqual(this IDictionary<int, ISet<Permission>> map1, IDictionary<int, ISet<Permission>> map2) {
            // The two maps are compared entry by entry in enumeration order, with
            // PermissionMapEqualityComparer judging each key and set pair.
            return map1.SequenceEqual(map2, PermissionMapEqualityComparer.Default);
        }

        /// <summary>
        /// Records that rootId grants this permission's verb on its resource through the given
        /// relation. The path is resource id, verb, source.ParentId, source, and each missing level
        /// is created along the way. Returns false if rootId was already recorded on that exact
        /// path.
        /// </summary>
        public static bool AddPermission(this IDictionary<int, IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>>> permissions, Permission permission, Relation source, int rootId) {
            IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>> vm;
            if (!permissions.TryGetValue(permission.ResourceId, out vm)) {
                vm = new SortedDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>>();
                permissions.Add(permission.ResourceId, vm);
            }
            IDictionary<int, IDictionary<Relation, ISet<int>>> sourceMap;
            if (!vm.TryGetValue(permission.Verb, out sourceMap)) {
                sourceMap = new SortedDictionary<int, IDictionary<Relation, ISet<int>>>();
                vm.Add(permission.Verb, sourceMap);
            }

            IDictionary<Relation, ISet<int>> relationMap;
            if (!sourceMap.TryGetValue(source.ParentId, out relationMap)) {
                // Relation keys are matched and ordered by RelationComparer, not by Relation's own
                // equality.
                relationMap = new SortedDictionary<Relation, ISet<int>>(RelationComparer.Default);
                sourceMap.Add(source.ParentId, relationMap);
            }

            ISet<int> sourceSet;
            if (!relationMap.TryGetValue(source, out sourceSet)) {
                sourceSet = new SortedSet<int>();
                relationMap.Add(source, sourceSet);
            }

            return sourceSet.Add(rootId);
        }


        /// <summary>
        /// Any missing level on the path means nothing was stored, so the method returns false
        /// before changing anything.
        /// </summary>
        public static bool RemovePermission(this IDictionary<int, IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>>> permissions, Permission permission, Relation source, int rootId) {
            IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>> vm;
            if (!permissions.TryGetValue(permission.ResourceId, out vm)) {
                return false;
            }
            IDictionary<int, IDictionary<Relation, ISet<int>>> sourceMap;
            if (!vm.TryGetValue(permission.Verb, out sourceMap)) {
                return false;
            }

            IDictionary<Relation, ISet<int>> relationMap;
            if (!sourceMap.TryGetValue(source.ParentId, out relationMap)) {
                return false;
            }

            ISet<int> sourceSet;
            if (!relationMap.TryGetValue(source, out sourceSet)) {
                return false;
            }


            bool result = sourceSet.Remove(rootId);

            // Pruning walks upward and each level is removed only once the one below it is empty.
            // For example, if rootId was the only id under its relation, the relation is dropped.
            // Then the parent id goes if it has no other relations, the verb goes if it has no
            // other parents, and finally the resource goes.
            if (result) {
                if (sourceSet.Count == 0) {
                    if (relationMap.Remove(source)) {
                        if (relationMap.Count == 0) {
                            if (sourceMap.Remove(source.ParentId)) {
                                if (sourceMap.Count == 0) {
                                    if (vm.Remove(permission.Verb)) {
                                        if (vm.Count == 0) {
                                            permissions.Remove(permission.ResourceId);
                                        }
                                    }
                                }
                            }


                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the stored parent-id map itself, not a copy, or null when the resource or verb
        /// is absent.
        /// </summary>
        public static IDictionary<int, IDictionary<Relation, ISet<int>>> GetRelations(this IDictionary<int, IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>>> permissions, Permission permission) {
            IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>> vm;
            IDictionary<int, IDictionary<Relation, ISet<int>>> sourceMap;
            if (permissions.TryGetValue(permission.ResourceId, out vm) && vm.TryGetValue(permission.Verb, out sourceMap)) {
                return sourceMap;
            }
            return null;
        }
                
        

        /// <summary>
        /// Because of pruning, a present verb key means at least one root id grants it. Relation
        /// and source are not checked.
        /// </summary>
        public static bool ContainsPermission(this IDictionary<int, IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>>> permissions, Permission permission) {
            IDictionary<Verbs, IDictionary<int, IDictionary<Relation, ISet<int>>>> vm;
            
            return permissions.TryGetValue(permission.ResourceId, out vm)
                && vm.ContainsKey(permission.Verb);
        }
     }

    public class PermissionComparer : IComparer<Permission> {
        private static PermissionComparer _default;
        public static PermissionComparer Default {
            get {
                // The comparer is stateless, so one instance is created on first use and then
                // reused.
                return _default ?? (_default = new PermissionComparer());
            }
        }

        public int Compare(Permission x, Permission y) {
            int result = x.ResourceId.CompareTo(y.ResourceId);
            if (result != 0) { return result; }
            result = x.RecipientId.CompareTo(y.RecipientId);
            if (result == 0) {
                // Both verbs are boxed and compared by their underlying enum values. This step is
                // reached only when resource and recipient ids are equal.
                return ((Enum)x.Verb).CompareTo(y.Verb);
            }
            return result;
        }
    }
}
