// Replacement for the Entitas ECS library: the code generator's attributes.
using System;

namespace Entitas.CodeGeneration.Attributes {

    public class ContextAttribute : Attribute {
        /// <summary>
        /// This stub discards the name, while Entitas keeps it in a field.
        /// </summary>
        public ContextAttribute(string contextName) {
        }
    }

    public class UniqueAttribute : Attribute {
    }

    public enum EventTarget {
        Self
    }

    public enum EventType {
        Added
    }

    public class EventAttribute : Attribute {
        public EventAttribute(EventTarget eventTarget, EventType eventType = EventType.Added) {
        }
    }

    public class DontGenerateAttribute : Attribute {
        public DontGenerateAttribute(bool generateIndex) {
        }
    }

    public class PrimaryEntityIndexAttribute : Attribute {
    }

    public class PostConstructorAttribute : Attribute {
    }
}
