/*
 * Supplies the texts that the Telerik RadGridView shows in its filter menus, dialogs, context
 * menus, conditional-formatting and expression-builder forms, and paging and grouping panels. The
 * grid asks for each text by a string ID through GetLocalizedString. The override matches that ID
 * against a fixed list and, on a match, returns whatever
 * MultiLanguage.MultilingualOperation.GetTransText gives back for an English phrase. IDs outside
 * the list fall through to the base provider, which supplies Telerik's own default text. The class
 * keeps no fields, so each request is resolved afresh and nothing is cached between calls.
 */
namespace IP_Installer.Common
{
    /// <summary>
    /// Class for localization RadGridView
    /// </summary>
    public class RadGridViewLocalization : Telerik.WinControls.UI.Localization.RadGridLocalizationProvider
    {
        /// <summary>
        /// Does nothing beyond the base constructor. The class has no fields to set up, so every
        /// instance behaves the same and can be created at any time.
        /// </summary>
        public RadGridViewLocalization() : base()
        {
        }

        /// <summary>
        /// Resolves one grid text ID into the string the grid will show. It has three outcomes: a
        /// phrase passed through GetTransText, an empty string for three expression-form buttons,
        /// or the base provider's text for any ID not listed here. Nothing is stored, so if
        /// GetTransText returns something different later, the next call for the same ID picks up
        /// the new result.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            // A C# switch on a string compares the whole ID with ordinal, case-sensitive equality,
            // so "filterfunctioncontains" matches nothing here and goes to the base provider. A
            // null id matches no case and also falls through to the base call. A duplicate case
            // label would not compile, so each ID appears at most once.
            switch (id)
            {
                // The validation messages pass a full English sentence as the phrase. The returned
                // text is handed back unchanged, with no trimming or formatting.
                case "PleaseSelectValidCellValue": return MultiLanguage.MultilingualOperation.GetTransText("Please select valid cell value");
                case "PleaseSetValidCellValue": return MultiLanguage.MultilingualOperation.GetTransText("Please set a valid cell value");
                case "PleaseSetValidCellValues": return MultiLanguage.MultilingualOperation.GetTransText("Please set a valid cell values");
                case "PleaseSetValidExpression": return MultiLanguage.MultilingualOperation.GetTransText("Please set a valid expression");
                // The ID and the phrase differ here. This case gives back "Item" as processed by
                // GetTransText, not the longer ID name, so the lookup depends only on the phrase
                // argument.
                case "ConditionalFormattingItem": return MultiLanguage.MultilingualOperation.GetTransText("Item");
                case "InvalidParameters": return MultiLanguage.MultilingualOperation.GetTransText("Invalid parameters");
                // The FilterFunction IDs pass spaced, readable phrases such as "Does not contain".
                // Several of the same phrases appear again later for other IDs, for example
                // "Between", "Contains" and "Equals" under FilterOperator. Identical arguments go
                // to GetTransText, so those IDs share whatever it returns for that phrase.
                case "FilterFunctionsBetween": return MultiLanguage.MultilingualOperation.GetTransText("Between");
                case "FilterFunctionContains": return MultiLanguage.MultilingualOperation.GetTransText("Contains");
                case "FilterFunctionDoesNotContain": return MultiLanguage.MultilingualOperation.GetTransText("Does not contain");
                case "FilterFunctionEndsWith": return MultiLanguage.MultilingualOperation.GetTransText("Ends with");
                case "FilterFunctionEqualTo": return MultiLanguage.MultilingualOperation.GetTransText("Equals");
                case "FilterFunctionGreaterThan": return MultiLanguage.MultilingualOperation.GetTransText("Greater than");
                case "FilterFunctionGreaterThanOrEqualTo": return MultiLanguage.MultilingualOperation.GetTransText("Greater than or equal to");
                case "FilterFunctionIsEmpty": return MultiLanguage.MultilingualOperation.GetTransText("Is empty");
                case "FilterFunctionIsNull": return MultiLanguage.MultilingualOperation.GetTransText("Is null");
                case "FilterFunctionLessThan": return MultiLanguage.MultilingualOperation.GetTransText("Less than");
                case "FilterFunctionLessThanOrEqualTo": return MultiLanguage.MultilingualOperation.GetTransText("Less than or equal to");
                case "FilterFunctionNoFilter": return MultiLanguage.MultilingualOperation.GetTransText("No filter");
                case "FilterFunctionNotBetween": return MultiLanguage.MultilingualOperation.GetTransText("Not between");
                case "FilterFunctionNotEqualTo": return MultiLanguage.MultilingualOperation.GetTransText("Not equal to");
                case "FilterFunctionNotIsEmpty": return MultiLanguage.MultilingualOperation.GetTransText("Is not empty");
                case "FilterFunctionNotIsNull": return MultiLanguage.MultilingualOperation.GetTransText("Is not null");
                case "FilterFunctionStartsWith": return MultiLanguage.MultilingualOperation.GetTransText("Starts with");
                case "FilterFunctionsCustom": return MultiLanguage.MultilingualOperation.GetTransText("Custom");
                // The FilterOperator IDs mostly pass compact one-word forms such as "NotContains"
                // or "GreaterThanOrEquals" rather than the spaced phrases used for FilterFunction.
                // A change to the "Does not contain" phrase therefore leaves "NotContains"
                // untouched, and each form needs its own handling in GetTransText.
                case "FilterOperatorBetween": return MultiLanguage.MultilingualOperation.GetTransText("Between");
                case "FilterOperatorContains": return MultiLanguage.MultilingualOperation.GetTransText("Contains");
                case "FilterOperatorDoesNotContain": return MultiLanguage.MultilingualOperation.GetTransText("NotContains");
                case "FilterOperatorEndsWith": return MultiLanguage.MultilingualOperation.GetTransText("EndsWith");
                case "FilterOperatorEqualTo": return MultiLanguage.MultilingualOperation.GetTransText("Equals");
                case "FilterOperatorGreaterThan": return MultiLanguage.MultilingualOperation.GetTransText("GreaterThan");
                case "FilterOperatorGreaterThanOrEqualTo": return MultiLanguage.MultilingualOperation.GetTransText("GreaterThanOrEquals");
                case "FilterOperatorIsEmpty": return MultiLanguage.MultilingualOperation.GetTransText("IsEmpty");
                case "FilterOperatorIsNull": return MultiLanguage.MultilingualOperation.GetTransText("IsNull");
                case "FilterOperatorLessThan": return MultiLanguage.MultilingualOperation.GetTransText("LessThan");
                case "FilterOperatorLessThanOrEqualTo": return MultiLanguage.MultilingualOperation.GetTransText("LessThanOrEquals");
                case "FilterOperatorNoFilter": return MultiLanguage.MultilingualOperation.GetTransText("No filter");
                case "FilterOperatorNotBetween": return MultiLanguage.MultilingualOperation.GetTransText("NotBetween");
                case "FilterOperatorNotEqualTo": return MultiLanguage.MultilingualOperation.GetTransText("NotEquals");
                case "FilterOperatorNotIsEmpty": return MultiLanguage.MultilingualOperation.GetTransText("NotEmpty");
                case "FilterOperatorNotIsNull": return MultiLanguage.MultilingualOperation.GetTransText("NotNull");
                case "FilterOperatorStartsWith": return MultiLanguage.MultilingualOperation.GetTransText("StartsWith");
                // The Like and ContainedIn operators appear only in the FilterOperator group and
                // have no FilterFunction counterpart in this list. Any FilterFunction ID for them
                // would reach the base provider instead.
                case "FilterOperatorIsLike": return MultiLanguage.MultilingualOperation.GetTransText("Like");
                case "FilterOperatorNotIsLike": return MultiLanguage.MultilingualOperation.GetTransText("NotLike");
                case "FilterOperatorIsContainedIn": return MultiLanguage.MultilingualOperation.GetTransText("ContainedIn");
                case "FilterOperatorNotIsContainedIn": return MultiLanguage.MultilingualOperation.GetTransText("NotContainedIn");
                case "FilterOperatorCustom": return MultiLanguage.MultilingualOperation.GetTransText("Custom");
                // "Custom" is passed for three IDs: FilterFunctionsCustom, FilterOperatorCustom
                // and CustomFilterMenuItem. All three return the same result for the same phrase.
                case "CustomFilterMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Custom");
                // The phrase contains the composite-format placeholder {0}. A replacement text
                // produced for this phrase has to keep that placeholder, or the value placed into
                // it will have nowhere to go.
                case "CustomFilterDialogCaption": return MultiLanguage.MultilingualOperation.GetTransText("RadGridView Filter Dialog [{0}]");
                case "CustomFilterDialogLabel": return MultiLanguage.MultilingualOperation.GetTransText("Show rows where:");
                // The dialog's And and Or choices pass mixed-case phrases. The logical operator
                // IDs further down pass the upper-case "AND" and "OR", which are different
                // strings, so the two sets reach GetTransText as separate phrases.
                case "CustomFilterDialogRbAnd": return MultiLanguage.MultilingualOperation.GetTransText("And");
                case "CustomFilterDialogRbOr": return MultiLanguage.MultilingualOperation.GetTransText("Or");
                case "CustomFilterDialogBtnOk": return MultiLanguage.MultilingualOperation.GetTransText("OK");
                case "CustomFilterDialogBtnCancel": return MultiLanguage.MultilingualOperation.GetTransText("Cancel");
                case "CustomFilterDialogCheckBoxNot": return MultiLanguage.MultilingualOperation.GetTransText("Not");
                case "CustomFilterDialogTrue": return MultiLanguage.MultilingualOperation.GetTransText("True");
                case "CustomFilterDialogFalse": return MultiLanguage.MultilingualOperation.GetTransText("False");
                // FilterMenuBlanks is shown as "Empty", not "Blanks". The ID name says nothing
                // about the returned text, which comes only from the phrase argument.
                case "FilterMenuBlanks": return MultiLanguage.MultilingualOperation.GetTransText("Empty");
                case "FilterMenuAvailableFilters": return MultiLanguage.MultilingualOperation.GetTransText("Available Filters");
                case "FilterMenuSearchBoxText": return MultiLanguage.MultilingualOperation.GetTransText("Search...");
                case "FilterMenuClearFilters": return MultiLanguage.MultilingualOperation.GetTransText("Clear Filter");
                case "FilterMenuButtonOK": return MultiLanguage.MultilingualOperation.GetTransText("OK");
                case "FilterMenuButtonCancel": return MultiLanguage.MultilingualOperation.GetTransText("Cancel");
                case "FilterMenuSelectionAll": return MultiLanguage.MultilingualOperation.GetTransText("All");
                case "FilterMenuSelectionAllSearched": return MultiLanguage.MultilingualOperation.GetTransText("All Search Result");
                case "FilterMenuSelectionNull": return MultiLanguage.MultilingualOperation.GetTransText("Null");
                case "FilterMenuSelectionNotNull": return MultiLanguage.MultilingualOperation.GetTransText("Not Null");
                // Here the ID is itself an English phrase, including its trailing colon and
                // spaces. The switch needs the grid to ask with exactly this string, character for
                // character, or the request falls through to the base text.
                case "Filter by specific dates:": return MultiLanguage.MultilingualOperation.GetTransText("Filter by specific dates:");
                case "FilterFunctionToday": return MultiLanguage.MultilingualOperation.GetTransText("Today");
                case "FilterFunctionYesterday": return MultiLanguage.MultilingualOperation.GetTransText("Yesterday");
                case "FilterFunctionDuringLast7days": return MultiLanguage.MultilingualOperation.GetTransText("During last 7 days");
                // Upper-case "AND", "OR" and "NOT" are passed as written. An example:
                // FilterLogicalOperatorAnd sends "AND", while CustomFilterDialogRbAnd sends "And",
                // so the two IDs only return the same text if GetTransText treats both inputs
                // alike.
                case "FilterLogicalOperatorAnd": return MultiLanguage.MultilingualOperation.GetTransText("AND");
                case "FilterLogicalOperatorOr": return MultiLanguage.MultilingualOperation.GetTransText("OR");
                case "FilterCompositeNotOperator": return MultiLanguage.MultilingualOperation.GetTransText("NOT");
                // The context-menu IDs below map one ID to one short phrase. PinMenuItem returns
                // "Pinned state" rather than the word "Pin", because only the phrase argument
                // decides the text.
                case "DeleteRowMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Delete Row");
                case "SortAscendingMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Sort Ascending");
                case "SortDescendingMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Sort Descending");
                case "ClearSortingMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Clear Sorting");
                case "ConditionalFormattingMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Conditional Formatting");
                case "GroupByThisColumnMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Group by this column");
                case "UngroupThisColumn": return MultiLanguage.MultilingualOperation.GetTransText("Ungroup this column");
                case "ColumnChooserMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Column Chooser");
                case "HideMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Hide Column");
                case "HideGroupMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Hide Group");
                case "UnpinMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Unpin Column");
                case "UnpinRowMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Unpin Row");
                case "PinMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Pinned state");
                case "PinAtLeftMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Pin at left");
                case "PinAtRightMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Pin at right");
                case "PinAtBottomMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Pin at bottom");
                case "PinAtTopMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Pin at top");
                case "BestFitMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Best Fit");
                case "PasteMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Paste");
                case "EditMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Edit");
                case "CopyMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Copy");
                case "CutMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Cut");
                // This is the only phrase here that invites an action in the grid body. It is
                // passed through GetTransText like every other entry, with no extra handling.
                case "AddNewRowString": return MultiLanguage.MultilingualOperation.GetTransText("Click here to add a new row");
                case "ConditionalFormattingSortAlphabetically": return MultiLanguage.MultilingualOperation.GetTransText("Sort columns alphabetically");
                case "ConditionalFormattingCaption": return MultiLanguage.MultilingualOperation.GetTransText("Conditional Formatting Rules Manager");
                case "ConditionalFormattingLblColumn": return MultiLanguage.MultilingualOperation.GetTransText("Format only cells with");
                case "ConditionalFormattingLblName": return MultiLanguage.MultilingualOperation.GetTransText("Rule name");
                case "ConditionalFormattingLblType": return MultiLanguage.MultilingualOperation.GetTransText("Cell value");
                case "ConditionalFormattingLblValue1": return MultiLanguage.MultilingualOperation.GetTransText("Value 1");
                case "ConditionalFormattingLblValue2": return MultiLanguage.MultilingualOperation.GetTransText("Value 2");
                case "ConditionalFormattingGrpConditions": return MultiLanguage.MultilingualOperation.GetTransText("Rules");
                case "ConditionalFormattingGrpProperties": return MultiLanguage.MultilingualOperation.GetTransText("Rule Properties");
                case "ConditionalFormattingChkApplyToRow": return MultiLanguage.MultilingualOperation.GetTransText("Apply this formatting to entire row");
                case "ConditionalFormattingChkApplyOnSelectedRows": return MultiLanguage.MultilingualOperation.GetTransText("Apply this formatting if the row is selected");
                case "ConditionalFormattingBtnAdd": return MultiLanguage.MultilingualOperation.GetTransText("Add new rule");
                case "ConditionalFormattingBtnRemove": return MultiLanguage.MultilingualOperation.GetTransText("Remove");
                case "ConditionalFormattingBtnOK": return MultiLanguage.MultilingualOperation.GetTransText("OK");
                case "ConditionalFormattingBtnCancel": return MultiLanguage.MultilingualOperation.GetTransText("Cancel");
                case "ConditionalFormattingBtnApply": return MultiLanguage.MultilingualOperation.GetTransText("Apply");
                // From here to the between entries, the IDs are phrases with spaces, punctuation
                // and bracketed tokens such as [Value1]. They must match the requested ID exactly,
                // including case and brackets. The bracketed tokens stay inside the phrase handed
                // to GetTransText.
                case "Rule applies on:": return MultiLanguage.MultilingualOperation.GetTransText("Rule applies to");
                case "Condition": return MultiLanguage.MultilingualOperation.GetTransText("Condition");
                case "Expression": return MultiLanguage.MultilingualOperation.GetTransText("Expression");
                case "[Choose one]": return MultiLanguage.MultilingualOperation.GetTransText("[Choose one]");
                // Each condition phrase is passed to GetTransText unchanged, so a translated
                // result would need to keep the [Value1] token if the token is meant to stay
                // visible. The same holds for [Value2] in the between entry.
                case "equals to [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("equals to [Value1]");
                case "is not equal to [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("is not equal to [Value1]");
                case "starts with [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("starts with [Value1]");
                case "ends with [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("ends with [Value1]");
                case "contains [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("contains [Value1]");
                case "does not contain [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("does not contain [Value1]");
                case "is greater than [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("is greater than [Value1]");
                case "is greater than or equal [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("is greater than or equal [Value1]");
                case "is less than [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("is less than [Value1]");
                case "is less than or equal to [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("is less than or equal to [Value1]");
                case "is between [Value1] and [Value2]": return MultiLanguage.MultilingualOperation.GetTransText("is between [Value1] and [Value2]");
                case "is not between [Value1] and [Value1]": return MultiLanguage.MultilingualOperation.GetTransText("is not between [Value1] and [Value1]");
                // "Expression" is the phrase for Expression,
                // ConditionalFormattingTextBoxExpression and ExpressionMenuItem. All three share
                // one result.
                case "ConditionalFormattingLblFormat": return MultiLanguage.MultilingualOperation.GetTransText("Format");
                case "ConditionalFormattingBtnExpression": return MultiLanguage.MultilingualOperation.GetTransText("Expression editor");
                case "ConditionalFormattingTextBoxExpression": return MultiLanguage.MultilingualOperation.GetTransText("Expression");
                // The property-grid captions pass the property names in their compact form, such
                // as "CellBackColor". Their matching Description IDs below pass full explanatory
                // sentences.
                case "ConditionalFormattingPropertyGridCaseSensitive": return MultiLanguage.MultilingualOperation.GetTransText("CaseSensitive");
                case "ConditionalFormattingPropertyGridCellBackColor": return MultiLanguage.MultilingualOperation.GetTransText("CellBackColor");
                case "ConditionalFormattingPropertyGridCellForeColor": return MultiLanguage.MultilingualOperation.GetTransText("CellForeColor");
                case "ConditionalFormattingPropertyGridEnabled": return MultiLanguage.MultilingualOperation.GetTransText("Enabled");
                case "ConditionalFormattingPropertyGridRowBackColor": return MultiLanguage.MultilingualOperation.GetTransText("RowBackColor");
                case "ConditionalFormattingPropertyGridRowForeColor": return MultiLanguage.MultilingualOperation.GetTransText("RowForeColor");
                case "ConditionalFormattingPropertyGridRowTextAlignment": return MultiLanguage.MultilingualOperation.GetTransText("RowTextAlignment");
                case "ConditionalFormattingPropertyGridTextAlignment": return MultiLanguage.MultilingualOperation.GetTransText("TextAlignment");
                case "ConditionalFormattingPropertyGridCellFont": return MultiLanguage.MultilingualOperation.GetTransText("My Cell Font");
                case "ConditionalFormattingPropertyGridCellFontDescription": return MultiLanguage.MultilingualOperation.GetTransText("My Font Description");
                // Each Description ID pairs with the caption ID of the same name minus the suffix.
                // Changing one phrase leaves its partner untouched, since the two are separate
                // cases with separate arguments.
                case "ConditionalFormattingPropertyGridCaseSensitiveDescription": return MultiLanguage.MultilingualOperation.GetTransText("Determines whether case-sensitive comparisons will be made when evaluating string values.");
                case "ConditionalFormattingPropertyGridCellBackColorDescription": return MultiLanguage.MultilingualOperation.GetTransText("Enter the background color to be used for the cell.");
                case "ConditionalFormattingPropertyGridCellForeColorDescription": return MultiLanguage.MultilingualOperation.GetTransText("Enter the foreground color to be used for the cell.");
                case "ConditionalFormattingPropertyGridEnabledDescription": return MultiLanguage.MultilingualOperation.GetTransText("Determines whether the condition is enabled (can be evaluated and applied).");
                case "ConditionalFormattingPropertyGridRowBackColorDescription": return MultiLanguage.MultilingualOperation.GetTransText("Enter the background color to be used for the entire row.");
                case "ConditionalFormattingPropertyGridRowForeColorDescription": return MultiLanguage.MultilingualOperation.GetTransText("Enter the foreground color to be used for the entire row.");
                case "ConditionalFormattingPropertyGridRowTextAlignmentDescription": return MultiLanguage.MultilingualOperation.GetTransText("Enter the alignment to be used for the cell values, when ApplyToRow is true.");
                case "ConditionalFormattingPropertyGridTextAlignmentDescription": return MultiLanguage.MultilingualOperation.GetTransText("Enter the alignment to be used for the cell values.");
                // ColumnChooserFormCaption and ColumnChooserMenuItem both pass "Column Chooser",
                // so the window title and the menu entry get the same result.
                case "ColumnChooserFormCaption": return MultiLanguage.MultilingualOperation.GetTransText("Column Chooser");
                // The phrase contains two \n line breaks, and these are part of the argument given
                // to GetTransText. A matching entry has to carry the same breaks, and the returned
                // text keeps whatever line layout it has.
                case "ColumnChooserFormMessage": return MultiLanguage.MultilingualOperation.GetTransText("Drag a column header from the\ngrid here to remove it from\nthe current view.");
                case "GroupingPanelDefaultMessage": return MultiLanguage.MultilingualOperation.GetTransText("Drag a column here to group by this column.");
                case "GroupingPanelHeader": return MultiLanguage.MultilingualOperation.GetTransText("Group by:");
                // The paging panel shows its label in two pieces, "Page" and "of". Each is looked
                // up on its own, so each needs its own translation entry.
                case "PagingPanelPagesLabel": return MultiLanguage.MultilingualOperation.GetTransText("Page");
                case "PagingPanelOfPagesLabel": return MultiLanguage.MultilingualOperation.GetTransText("of");
                // This text is shown when the grid has no rows. Like the others, it comes from
                // GetTransText on every request.
                case "NoDataText": return MultiLanguage.MultilingualOperation.GetTransText("No data to display");
                case "CompositeFilterFormErrorCaption": return MultiLanguage.MultilingualOperation.GetTransText("Filter Error");
                case "CompositeFilterFormInvalidFilter": return MultiLanguage.MultilingualOperation.GetTransText("The composite filter descriptor is not valid.");
                case "ExpressionMenuItem": return MultiLanguage.MultilingualOperation.GetTransText("Expression");
                case "ExpressionFormTitle": return MultiLanguage.MultilingualOperation.GetTransText("Expression Builder");
                case "ExpressionFormFunctions": return MultiLanguage.MultilingualOperation.GetTransText("Functions");
                case "ExpressionFormFunctionsText": return MultiLanguage.MultilingualOperation.GetTransText("Text");
                case "ExpressionFormFunctionsAggregate": return MultiLanguage.MultilingualOperation.GetTransText("Aggregate");
                case "ExpressionFormFunctionsDateTime": return MultiLanguage.MultilingualOperation.GetTransText("Date-Time");
                case "ExpressionFormFunctionsLogical": return MultiLanguage.MultilingualOperation.GetTransText("Logical");
                case "ExpressionFormFunctionsMath": return MultiLanguage.MultilingualOperation.GetTransText("Math");
                case "ExpressionFormFunctionsOther": return MultiLanguage.MultilingualOperation.GetTransText("Other");
                case "ExpressionFormOperators": return MultiLanguage.MultilingualOperation.GetTransText("Operators");
                case "ExpressionFormConstants": return MultiLanguage.MultilingualOperation.GetTransText("Constants");
                case "ExpressionFormFields": return MultiLanguage.MultilingualOperation.GetTransText("Fields");
                case "ExpressionFormDescription": return MultiLanguage.MultilingualOperation.GetTransText("Description");
                case "ExpressionFormResultPreview": return MultiLanguage.MultilingualOperation.GetTransText("Result preview");
                // The tooltip IDs pass the operator names as words, for example "Plus" for
                // ExpressionFormTooltipPlus. The symbols themselves appear nowhere in this method.
                case "ExpressionFormTooltipPlus": return MultiLanguage.MultilingualOperation.GetTransText("Plus");
                case "ExpressionFormTooltipMinus": return MultiLanguage.MultilingualOperation.GetTransText("Minus");
                case "ExpressionFormTooltipMultiply": return MultiLanguage.MultilingualOperation.GetTransText("Multiply");
                case "ExpressionFormTooltipDivide": return MultiLanguage.MultilingualOperation.GetTransText("Divide");
                case "ExpressionFormTooltipModulo": return MultiLanguage.MultilingualOperation.GetTransText("Modulo");
                case "ExpressionFormTooltipEqual": return MultiLanguage.MultilingualOperation.GetTransText("Equal");
                case "ExpressionFormTooltipNotEqual": return MultiLanguage.MultilingualOperation.GetTransText("Not Equal");
                case "ExpressionFormTooltipLess": return MultiLanguage.MultilingualOperation.GetTransText("Less");
                case "ExpressionFormTooltipLessOrEqual": return MultiLanguage.MultilingualOperation.GetTransText("Less Or Equal");
                case "ExpressionFormTooltipGreaterOrEqual": return MultiLanguage.MultilingualOperation.GetTransText("Greater Or Equal");
                case "ExpressionFormTooltipGreater": return MultiLanguage.MultilingualOperation.GetTransText("Greater");
                // The escaped quotes put literal double-quote characters into the phrase.
                // GetTransText therefore receives, for example, Logical "AND" with the quotes
                // included.
                case "ExpressionFormTooltipAnd": return MultiLanguage.MultilingualOperation.GetTransText("Logical \"AND\"");
                case "ExpressionFormTooltipOr": return MultiLanguage.MultilingualOperation.GetTransText("Logical \"OR\"");
                case "ExpressionFormTooltipNot": return MultiLanguage.MultilingualOperation.GetTransText("Logical \"NOT\"");
                // These three button IDs skip GetTransText and return string.Empty. Because they
                // are matched cases, the base provider's text for them is never used, and the grid
                // receives an empty string.
                case "ExpressionFormAndButton": return string.Empty;
                case "ExpressionFormOrButton": return string.Empty;
                case "ExpressionFormNotButton": return string.Empty;
                // The OK and Cancel phrases are shared across the filter dialog, filter menu,
                // conditional-formatting form and expression form. All of them return one result
                // per phrase.
                case "ExpressionFormOKButton": return MultiLanguage.MultilingualOperation.GetTransText("OK");
                case "ExpressionFormCancelButton": return MultiLanguage.MultilingualOperation.GetTransText("Cancel");
                // The search-row entries pass the ID itself as the phrase. If GetTransText has no
                // other mapping for a given name, the text returned is whatever it makes of that
                // identifier.
                case "SearchRowChooseColumns": return MultiLanguage.MultilingualOperation.GetTransText("SearchRowChooseColumns");
                case "SearchRowSearchFromCurrentPosition": return MultiLanguage.MultilingualOperation.GetTransText("SearchRowSearchFromCurrentPosition");
                case "SearchRowMenuItemMasterTemplate": return MultiLanguage.MultilingualOperation.GetTransText("SearchRowMenuItemMasterTemplate");
                case "SearchRowMenuItemChildTemplates": return MultiLanguage.MultilingualOperation.GetTransText("SearchRowMenuItemChildTemplates");
                case "SearchRowMenuItemAllColumns": return MultiLanguage.MultilingualOperation.GetTransText("SearchRowMenuItemAllColumns");
                case "SearchRowTextBoxNullText": return MultiLanguage.MultilingualOperation.GetTransText("SearchRowTextBoxNullText");
                case "SearchRowResultsOfLabel": return MultiLanguage.MultilingualOperation.GetTransText("SearchRowResultsOfLabel");
                // SearchRowMatchCase is the only search-row entry that passes a readable phrase
                // instead of its own ID.
                case "SearchRowMatchCase": return MultiLanguage.MultilingualOperation.GetTransText("Match case");
            }
            // Every ID not matched above, including a null id, is handed to Telerik's base
            // provider. The grid therefore still gets that provider's default text for entries
            // this list leaves out.
            return base.GetLocalizedString(id);
        }
    }
}
