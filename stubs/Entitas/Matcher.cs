// Replacement for the Entitas ECS library: matchers (all of, any of, none of a set of component indices).
using System;
using System.Linq;

namespace Entitas {

    public interface IMatcher<TEntity> where TEntity : Entity {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface IAnyOfMatcher<TEntity> : IMatcher<TEntity> where TEntity : Entity {
        IMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    /// <summary>
    /// This interface is empty in this stub, so AllOf cannot be chained with AnyOf as it can in
    /// Entitas.
    /// </summary>
    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : Entity {
    }

    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : Entity {

        int[] _allOfIndices;
        int[] _anyOfIndices;
        int[] _noneOfIndices;
        int[] _indices;

        public string[] componentNames { get; set; }

        public int[] indices {
            get { return _indices ?? (_indices = distinct(new[] { _allOfIndices, _anyOfIndices, _noneOfIndices }.Where(i => i != null).SelectMany(i => i))); }
        }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices) {
            return new Matcher<TEntity> { _allOfIndices = distinct(indices) };
        }

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers) {
            return AllOf(merge(matchers));
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices) {
            return new Matcher<TEntity> { _anyOfIndices = distinct(indices) };
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers) {
            return AnyOf(merge(matchers));
        }

        /// <summary>
        /// This stub's NoneOf takes only matchers, while Entitas also has an overload that takes
        /// component indices.
        /// </summary>
        public IMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers) {
            _noneOfIndices = merge(matchers);
            _indices = null;
            return this;
        }

        public bool Matches(TEntity entity) {
            return (_allOfIndices == null || Array.TrueForAll(_allOfIndices, entity.HasComponent))
                && (_anyOfIndices == null || Array.Exists(_anyOfIndices, entity.HasComponent))
                && (_noneOfIndices == null || !Array.Exists(_noneOfIndices, entity.HasComponent));
        }

        public override bool Equals(object obj) {
            var matcher = obj as Matcher<TEntity>;
            return matcher != null && same(matcher._allOfIndices, _allOfIndices)
                && same(matcher._anyOfIndices, _anyOfIndices) && same(matcher._noneOfIndices, _noneOfIndices);
        }

        public override int GetHashCode() {
            return indices.Aggregate(indices.Length, (hash, index) => hash * 31 + index);
        }

        static bool same(int[] a, int[] b) {
            return a == null ? b == null : b != null && a.SequenceEqual(b);
        }

        static int[] merge(IMatcher<TEntity>[] matchers) {
            // This stub flattens matchers with any number of indices, while Entitas throws a
            // MatcherException for any matcher that does not have exactly one index.
            return distinct(matchers.SelectMany(m => m.indices));
        }

        static int[] distinct(System.Collections.Generic.IEnumerable<int> indices) {
            return indices.Distinct().OrderBy(i => i).ToArray();
        }
    }
}
