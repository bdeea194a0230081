/*
 * Turns saved reference conditions into FilterModel entries and then into expression-tree
 * predicates over properties of T, named as strings. GetFilterModelListByAutoReference reads the
 * saved conditions through Consts for one EqType. The GetFilterExpression overloads pass each
 * entry to CreateLambda and chain the results left to right with LinqBuilder.And or Or, with no
 * precedence. The list overload also handles a "Top" entry, which orders and limits instead of
 * filtering. StringOrTimeToDouble turns numbers or dates in the text into the double constants
 * that the ordering comparisons use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Comm.Library;
using System.Reflection;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using WELRITEC.QualificationAutoReference.Model;
using WELRITEC.BaseModel;

namespace WELRITEC.QualificationAutoReference.Common
{
    /// <summary>
    /// 条件筛选帮助类，用于快捷构建带条件的lambda表达式
    /// </summary>
    public class FilterModel
    {
        /// <summary>
        /// 参数名
        /// </summary>
        public string column { get; set; }
        /// <summary>
        /// 操作符=，>=，<=，>，<
        /// </summary>
        public string action { get; set; }
        /// <summary>
        /// 逻辑运算and或者or
        /// </summary>
        public string logic { get; set; }
        /// <summary>
        /// 参数的值
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        public string dataType { get; set; }
    }

    /// <summary>
    /// linq表达式动态构建帮助类
    /// </summary>
    public class LinqHelper
    {

        /// <summary>
        /// Returns null when nothing is saved at all. It returns an empty list when no saved item
        /// has this EqType or that item has no model config items.
        /// </summary>
        public static List<FilterModel> GetFilterModelListByAutoReference(string EqType,string OrganizationName) {
            List<SaveAutoReferenceItem> saveAutoReferenceItems = Consts.GetSaveAutoReferenceItems();
            if (saveAutoReferenceItems == null || saveAutoReferenceItems.Count < 1) return null;
            SaveAutoReferenceItem saveAutoReferenceItem = saveAutoReferenceItems.Find(x=>x.EqType==EqType);
            List<FilterModel> filterModels = new List<FilterModel>();
            if(saveAutoReferenceItem!=null && saveAutoReferenceItem.ModelConfigItems!=null && saveAutoReferenceItem.ModelConfigItems.Count>0)
            {
                foreach (SaveModelConfigItem saveModelConfigItem in saveAutoReferenceItem.ModelConfigItems) {
                    // A ReferCondition of "NO" adds no filter for that model.
                    if(saveModelConfigItem.Condition.ReferCondition.Value.ToString().Equals("NO")){
                        continue;
                    }
                    else if (saveModelConfigItem.Condition.ReferCondition.Value.ToString().Equals("||")) {
                        // "||" means a list of allowed values split on the full-width semicolon.
                        // For example, "A；B；" gives "A", "B" and "", so it yields two "=" filters
                        // joined with "or".
                        string[] relust = saveModelConfigItem.Condition.Value.ToString().Split('；');
                        foreach ( string str in relust) {
                            if (str.Equals("；") || string.IsNullOrEmpty(str)) continue;
                            FilterModel filterModel = new FilterModel();
                            filterModel.action = "=";
                            filterModel.column = saveModelConfigItem.ModelName;
                            filterModel.logic = "or";
                            filterModel.value = str;
                            filterModels.Add(filterModel);
                        }
                    }
                    else if (saveModelConfigItem.Condition.ReferCondition.Value.ToString().Equals("-"))
                    {
                        // "-" means a range. "10-20" gives "> 10" and "< 20" joined with "And".
                        string[] relust = saveModelConfigItem.Condition.Value.ToString().Split('-');
                        int i = 1;
                        foreach (string str in relust) 
                        {
                            // i counts pieces, empty ones included, so "-20" makes "20" an upper
                            // bound with "<". "10-" yields only "> 10".
                            if (string.IsNullOrEmpty(str)) { i++; continue; }
                            FilterModel filterModel = new FilterModel();
                            if (i == 1)
                            {
                                filterModel.action = ">";
                            }
                            else
                            {
                                filterModel.action = "<";
                            }
                            filterModel.column = saveModelConfigItem.ModelName;
                            filterModel.logic = "And";
                            filterModel.value = str;
                            filterModels.Add(filterModel);
                            i++;
                        }
                    }
                    else 
                    {
                        FilterModel filterModel = new FilterModel();
                        // The ReferCondition value becomes the operator as it is. It must be one
                        // CreateLambda knows, or "Top" for the list overload of
                        // GetFilterExpression.
                        filterModel.action = saveModelConfigItem.Condition.ReferCondition.Value;
                        filterModel.column = saveModelConfigItem.ModelName;
                        filterModel.logic = "And";
                        // When the display text is "本公司", the caller's OrganizationName replaces
                        // the stored value.
                        filterModel.value = saveModelConfigItem.Condition.DisplayText.Equals("本公司") ? OrganizationName : saveModelConfigItem.Condition.Value.Value;
                        filterModels.Add(filterModel);
                    }
                }
            }
            return filterModels;
        
        }

        /// <summary>
        /// Returns null for a null or empty list, and also when any step throws (the error is
        /// logged).
        /// </summary>
        public static Expression<Func<T, bool>> GetFilterExpression<T>(List<FilterModel> filterConditionList)
        {
            Expression<Func<T, bool>> result = null;
            try
            {
                if (filterConditionList != null && filterConditionList.Count > 0)
                {

                    foreach (FilterModel filterCondition in filterConditionList)
                    {
                        Expression<Func<T, bool>> newExp = CreateLambda<T>(filterCondition);
                        // The first condition starts the chain, and its logic field is never read.
                        if (result == null)
                        {
                            result = newExp;
                        }
                        else
                        {
                            // The match is exact and case-sensitive, so "or", "And " or a null
                            // logic all take the Or branch. Conditions [a, b(or), c(And)] give (a
                            // Or b) And c.
                            if ("And".Equals(filterCondition.logic))
                            {
                                result = LinqBuilder.And<T>(result, newExp);
                            }
                            else
                            {
                                result = LinqBuilder.Or<T>(result, newExp);
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取筛选条件异常:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 对目标集合根据filterConditionList进行筛选
        /// </summary>
        public static List<T> GetFilterExpression<T>(List<FilterModel> filterConditionList, List<T> list)
        {
            if (list == null || filterConditionList==null)
                return null;

            Expression<Func<T, bool>> result = null;
            Expression<Func<T, string>> orderByProp = null;
            int orderTop=0;
            List<T> resultList = new List<T>();
            try
            {
                if (filterConditionList != null && filterConditionList.Count > 0)
                {

                    foreach (FilterModel filterCondition in filterConditionList)
                    {
                        Expression<Func<T, bool>> newExp = null;
                        // "Top" builds no predicate. It takes the column as a string-typed sort
                        // key and the value as a count. If more than one "Top" is given, the last
                        // one wins.
                        if ("Top".Equals(filterCondition.action))
                        {
                            ParameterExpression parameter = Expression.Parameter(typeof(T), "parameterExp");
                            MemberExpression expProperty = Expression.Property(parameter, filterCondition.column);
                            LambdaExpression lambdaExp = Expression.Lambda(expProperty, parameter);
                            orderByProp = Expression.Lambda<Func<T, string>>(lambdaExp.Body, parameter); 
                            // A count that does not parse leaves orderTop at 0, so Take returns no
                            // items.
                            int.TryParse(filterCondition.value, out orderTop);
                        }
                        else 
                        {
                            newExp = CreateLambda<T>(filterCondition);
                        }
                            
                        // The first non-"Top" condition seeds the predicate, and a "Top" before it
                        // does not.
                        if (result == null && filterCondition.action!="Top")
                        {
                            result = newExp;
                        }
                        else if(result!=null && newExp!=null)
                        {
                            // Only a built predicate is joined; a "Top" adds nothing here.
                            if ("And".Equals(filterCondition.logic))
                            {
                                result = LinqBuilder.And<T>(result, newExp);
                            }
                            else
                            {
                                result = LinqBuilder.Or<T>(result, newExp);
                            }
                        }
                    }
                }
                if (result != null)
                {
                    // Filtering happens before ordering. The filtered rows are then sorted
                    // descending by the string key, and the first orderTop are kept.
                    resultList= list.Where(result.Compile()).ToList();
                    if(orderByProp!=null)
                    return resultList.OrderByDescending(orderByProp.Compile()).Take(orderTop).ToList();
                
                }
                else if (result == null && orderByProp != null)
                {
                    // With only a "Top" entry, the whole list is sorted and cut.
                    resultList =  list.OrderByDescending(orderByProp.Compile()).Take(orderTop).ToList();
                }
                return resultList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取筛选条件异常:" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Numbers parse directly. A value that only parses as a date becomes the digits of its
        /// yyyyMMdd form read as a number, so later days give larger values. When neither parse
        /// succeeds, the method returns false and result is left at 0.
        /// </summary>
        public static bool StringOrTimeToDouble(string value,ref double result) {

            if (Double.TryParse(value, out result))
            {
                return true;
            }
            else
            {
                DateTime dateTime;
                if (DateTime.TryParse(value, out dateTime))
                {
                    return Double.TryParse(dateTime.ToString("yyyyMMdd"), out result);
                }
                else return false;
            }
        }

        /// <summary>
        /// "=" and "!=" compare the property with a string constant, so the property needs type
        /// string. The ordering operators compare with a double constant, so the property needs
        /// type double. Otherwise, building the expression throws.
        /// </summary>
        public static Expression<Func<T, bool>> CreateLambda<T>(FilterModel filterCondition)
        {
            ParameterExpression parameter = Expression.Parameter(typeof(T), "parameterExp");
            MemberExpression expProperty = Expression.Property(parameter, filterCondition.column);
            ConstantExpression expConstant = null;
            double value = 0;
            if ("=".Equals(filterCondition.action))
            {
                expConstant = Expression.Constant(filterCondition.value);
                return Expression.Lambda<Func<T, bool>>(Expression.Equal(expProperty, expConstant), parameter);
            }
            else if ("!=".Equals(filterCondition.action))
            {
                expConstant = Expression.Constant(filterCondition.value);
                return Expression.Lambda<Func<T, bool>>(Expression.NotEqual(expProperty, expConstant), parameter);
            }
            else if (">".Equals(filterCondition.action))
            {
                // The return value is ignored, so text that does not parse is compared as 0.
                StringOrTimeToDouble(filterCondition.value, ref value);
                expConstant = Expression.Constant(value);
                return Expression.Lambda<Func<T, bool>>(Expression.GreaterThan(expProperty, expConstant), parameter);
            }
            else if ("<".Equals(filterCondition.action))
            {
                StringOrTimeToDouble(filterCondition.value, ref value);
                expConstant = Expression.Constant(value);
                return Expression.Lambda<Func<T, bool>>(Expression.LessThan(expProperty, expConstant), parameter);
            }
            else if (">=".Equals(filterCondition.action))
            {
                StringOrTimeToDouble(filterCondition.value, ref value);
                expConstant = Expression.Constant(value);
                return Expression.Lambda<Func<T, bool>>(Expression.GreaterThanOrEqual(expProperty, expConstant), parameter);
            }
            else if ("<=".Equals(filterCondition.action))
            {
                StringOrTimeToDouble(filterCondition.value, ref value);
                expConstant = Expression.Constant(value);
                return Expression.Lambda<Func<T, bool>>(Expression.LessThanOrEqual(expProperty, expConstant), parameter);
            }
            else
            {
                // An unknown operator returns null instead of a predicate.
                return null;
            }
        }
        /// <summary>
        /// 调用参数对象的方法
        /// </summary>
        /// <typeparam name="T">参数对象的类型</typeparam>
        /// <param name="methodName">方法名称</param>
        /// <param name="parameterExpression">参数实例</param>
        public static MethodCallExpression GetExpressionMethod<T>(string methodName,ParameterExpression parameterExpression, FilterModel filterCondition)
        {
            // The property must be a string, because the called method is a string instance method
            // found by name with one string parameter, such as Contains.
            MemberExpression property = Expression.Property(parameterExpression, filterCondition.column);
            // GetMethod returns null when no such one-argument overload exists, and
            // Expression.Call then throws.
            MethodInfo method = typeof(string).GetMethod(methodName, new Type[] { typeof(string) });
            ConstantExpression constant = Expression.Constant(filterCondition.value, typeof(string));
            return Expression.Call(property, method, constant);
        }
        /// <summary>
        /// 创建包含自定义的方法的表达式
        /// </summary>
        public static Expression<Func<T, bool>> GetExpressionWithoutMethod<T>(string methodName,FilterModel filterCondition)
        {
            ParameterExpression parameterExpression = Expression.Parameter(typeof(T), "x");
            MethodCallExpression methodCall = GetMethodExpression(methodName, filterCondition.column, filterCondition.value, parameterExpression);
            // Negates the call. "Contains" gives x => !x.Column.Contains(value).
            UnaryExpression notContains = Expression.Not(methodCall);
            return Expression.Lambda<Func<T, bool>>(notContains, parameterExpression);
        }

        private static MethodCallExpression GetMethodExpression(string methodName, string propertyName, string propertyValue, ParameterExpression parameterExpression)
        {
            // Builds the same call as GetExpressionMethod, but takes the property name and value
            // as plain strings.
            MemberExpression property = Expression.Property(parameterExpression, propertyName);
            MethodInfo method = typeof(string).GetMethod(methodName, new Type[] { typeof(string) });
            ConstantExpression constant = Expression.Constant(propertyValue, typeof(string));
            return Expression.Call(property, method, constant);
        }
    }
}
