using System;

namespace DevExpress.Mvvm.CodeGenerators {
    // Use to generate view model boilerplate codes.
    [AttributeUsage(AttributeTargets.Class)]
    class GenerateViewModelAttribute : Attribute {
        /// <summary>
        /// Implements the INotifyPropertyChanging interface.
        /// </summary>
        public bool ImplementINotifyPropertyChanging { get; set; }
        /// <summary>
        /// Implements the ISupportParentViewModel interface.
        /// </summary>
        public bool ImplementISupportParentViewModel { get; set; }
        /// <summary>
        /// Implements the ISupportServices interface.
        /// </summary>
        public bool ImplementISupportServices { get; set; }
        /// <summary>
        /// Implements the IDataErrorInfo interface.
        /// </summary>
        public bool ImplementIDataErrorInfo { get; set; }
    }

    // Use to generate an observable property based on an annotated backing field.
    [AttributeUsage(AttributeTargets.Field)]
    class GeneratePropertyAttribute : Attribute {
        /// <summary>
        /// Specifies whether to create a virtual property.
        /// </summary>
        public bool IsVirtual { get; set; }
        /// <summary>
        /// Specifies the name of a method to be called when the property value is changed.
        /// </summary>
        public string OnChangedMethod { get; set; }
        /// <summary>
        /// Specifies the name of a method to be called when the property value is changing.
        /// </summary>
        public string OnChangingMethod { get; set; }
        /// <summary>
        /// Specifies the property setter's access modifier.
        /// </summary>
        public AccessModifier SetterAccessModifier { get; set; }
    }

    // Use to generate a command based on an annotated method.
    [AttributeUsage(AttributeTargets.Method)]
    class GenerateCommandAttribute : Attribute {
        /// <summary>
        /// Allows the command to be executed, even if a previous execution has not yet completed.
        /// </summary>
        public bool AllowMultipleExecution { get; set; }
        /// <summary>
        /// Indicates whether the generated command should use a registered <see cref="DevExpress.Mvvm.ICommandManager"/>.
        /// </summary>
        public bool UseCommandManager { get; set; }
        /// <summary>
        /// Specifies the name of a method to be used as the Execute Delegate's CanExecute delegate.
        /// </summary>
        public string CanExecuteMethod { get; set; }
        /// <summary>
        /// Specifies the name of the command instance.
        /// </summary>        
        public string Name { get; set; }
    }
}
