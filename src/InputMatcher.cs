    /// <summary>
    /// Supplies matchers that select Input entities by component; InputContext uses them to find
    /// the holder of each single component. Each named matcher is built on first read from an
    /// all-of condition on one index, labelled with InputComponentsLookup.componentNames, and kept
    /// in a static field so later reads return the same object. The AllOf and AnyOf overloads pass
    /// straight through to the library matcher for combined conditions.
    /// </summary>
    public sealed class InputMatcher {
        static Entitas.IMatcher<InputEntity> _matcherInput;
        static Entitas.IMatcher<InputEntity> _matcherInputDir;
        static Entitas.IMatcher<InputEntity> _matcherOperateId;
    
        public static Entitas.IMatcher<InputEntity> Input {
            get {
                if (_matcherInput == null) {
                    var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.Input);
                    // The names let the matcher print component names instead of bare indices. The
                    // assignment needs the concrete Matcher type, which is why the result of AllOf
                    // is cast.
                    matcher.componentNames = InputComponentsLookup.componentNames;
                    _matcherInput = matcher;
                }
    
                return _matcherInput;
            }
        }
    
        public static Entitas.IMatcher<InputEntity> InputDir {
            get {
                if (_matcherInputDir == null) {
                    var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.InputDir);
                    matcher.componentNames = InputComponentsLookup.componentNames;
                    _matcherInputDir = matcher;
                }
    
                return _matcherInputDir;
            }
        }
    
        public static Entitas.IMatcher<InputEntity> OperateId {
            get {
                if (_matcherOperateId == null) {
                    var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.OperateId);
                    matcher.componentNames = InputComponentsLookup.componentNames;
                    _matcherOperateId = matcher;
                }
    
                return _matcherOperateId;
            }
        }
    
        /// <summary>
        /// The index overloads set no componentNames, unlike the cached matchers above, so their
        /// matchers show bare indices.
        /// </summary>
        public static Entitas.IAllOfMatcher<InputEntity> AllOf(params int[] indices) {
            return Entitas.Matcher<InputEntity>.AllOf(indices);
        }
    
        public static Entitas.IAllOfMatcher<InputEntity> AllOf(params Entitas.IMatcher<InputEntity>[] matchers) {
            return Entitas.Matcher<InputEntity>.AllOf(matchers);
        }
    
        public static Entitas.IAnyOfMatcher<InputEntity> AnyOf(params int[] indices) {
            return Entitas.Matcher<InputEntity>.AnyOf(indices);
        }
    
        public static Entitas.IAnyOfMatcher<InputEntity> AnyOf(params Entitas.IMatcher<InputEntity>[] matchers) {
            return Entitas.Matcher<InputEntity>.AnyOf(matchers);
        }
    }
