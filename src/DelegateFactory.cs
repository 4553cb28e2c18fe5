/*
 * On each call, compiles an expression-tree delegate of the requested type. Its body boxes the
 * arguments into an object array and hands them to a LuaCall, which forwards them to the Lua
 * function and converts the first result back to the delegate's return type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LuaInterface;

/// <summary>
/// Turns a Lua function into a C# delegate of any type, as the wraps and LuaBinder need for handlers
/// set from Lua.
/// </summary>
public static class DelegateFactory
{
    public static Delegate CreateDelegate(Type delegateType, LuaFunction func)
    {
        return CreateDelegate(delegateType, func, null);
    }

    /// <summary>
    /// The delegate passes its arguments to func (self first when given; a params array as its
    /// elements) and returns func's first result converted to the delegate's return type.
    /// </summary>
    public static Delegate CreateDelegate(Type delegateType, LuaFunction func, LuaTable self)
    {
        MethodInfo invoke = delegateType.GetMethod("Invoke");
        ParameterInfo[] infos = invoke.GetParameters();
        ParameterExpression[] ps = infos.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
        bool expand = infos.Length > 0 && infos[infos.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
        LuaCall call = new LuaCall(func, self, invoke.ReturnType, expand);
        Expression args = Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object))));
        Expression body = Expression.Call(Expression.Constant(call), typeof(LuaCall).GetMethod("Invoke"), args);
        if (invoke.ReturnType != typeof(void))
        {
            // LuaCall.Invoke returns object, so for a non-void delegate this conversion unboxes or
            // casts it; that is why Invoke must never return null for a value type.
            body = Expression.Convert(body, invoke.ReturnType);
        }
        return Expression.Lambda(delegateType, body, ps).Compile();
    }

    private sealed class LuaCall
    {
        private LuaFunction func;
        private LuaTable self;
        private Type returnType;
        private bool expand;

        public LuaCall(LuaFunction func, LuaTable self, Type returnType, bool expand)
        {
            this.func = func;
            this.self = self;
            this.returnType = returnType;
            this.expand = expand;
        }

        public object Invoke(object[] args)
        {
            List<object> list = new List<object>();
            if (self != null)
            {
                list.Add(self);
            }
            list.AddRange(args);
            if (expand)
            {
                // For a delegate (string s, params object[] rest) called with ("x", 1, 2), args is
                // ["x", [1, 2]] and Lua receives "x", 1, 2; a null params array adds no arguments.
                object[] rest = list[list.Count - 1] as object[];
                list.RemoveAt(list.Count - 1);
                if (rest != null)
                {
                    list.AddRange(rest);
                }
            }
            object[] results = func.Call(list.ToArray());
            object r = results.Length > 0 ? results[0] : null;
            if (returnType == typeof(void) || r == null)
            {
                // A void delegate or a nil first result yields null, except that a value-type
                // return gets its default, such as 0 for int, so the unboxing conversion does not
                // fail.
                return returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
            }
            if (returnType.IsInstanceOfType(r))
            {
                return r;
            }
            if (returnType.IsEnum)
            {
                // Enums go through Int64, so a result of 2.0 for an enum return becomes the member
                // whose value is 2.
                return Enum.ToObject(returnType, Convert.ToInt64(r));
            }
            // In every other case the result is converted, for example a double 3.0 becomes int 3;
            // a value that cannot be converted throws from Convert.ChangeType.
            return Convert.ChangeType(r, returnType);
        }
    }
}
